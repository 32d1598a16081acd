/*
 * Runs one game session: it builds the render batches, the camera and the entity lists, then
 * either generates a new world or rebuilds one from the recent save, and after that it advances
 * and draws the world each frame. Update first handles camera input from mouse, gamepad, touch
 * gestures and keyboard. It then runs the simulation GameSpeed times per frame, in fixed phases
 * over teams, stations, ships, tunnels and controllers, and after that it checks win and loss for
 * each controller. The threaded phase splits ship and station UpdateThreaded calls across one
 * worker per logical processor; the workers are started on the first simulation step and released
 * by Exit. Saving copies scalar state and per-entity saves. Loading creates every object first,
 * then resolves cross-references by ID in a second pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using BlueTween;
using System.Xml;
using System.Linq.Expressions;
using System.Threading;

namespace Ice
{
	public class IceGame
	{
		/// <summary>
		/// Worker that updates one contiguous slice of Ships and Stations each time it is
		/// signalled. The main thread writes Dt and sets ResetEventA. The worker wakes, resets A,
		/// runs its slice and sets ResetEventB, which the main thread waits on and resets.
		/// </summary>
		private class GameThread
		{
			public IceGame Game;
			/// <summary>
			/// Zero-based index of this worker's slice; TotalParts is the number of slices, one per
			/// worker.
			/// </summary>
			public int Part;
			public int TotalParts;
			/// <summary>
			/// Written by the main thread before ResetEventA is set, then copied locally once per
			/// step.
			/// </summary>
			public float Dt;
			public ManualResetEventSlim ResetEventA = new ManualResetEventSlim();
			public ManualResetEventSlim ResetEventB = new ManualResetEventSlim();
			/// <summary>
			/// Cleared by EndGameThreads, which then sets ResetEventA so a blocked worker wakes and
			/// leaves at the check below.
			/// </summary>
			public bool Alive = true;

			public void Run()
			{
				while (Alive)
				{
					ResetEventA.Wait();
					// Resetting right after waking makes the next loop pass block until the main
					// thread signals again.
					ResetEventA.Reset();

					// Needed because EndGameThreads sets A only to release the wait, not to
					// request work.
					if (!Alive)
						return;

					var ships = Game.Ships;
					var stations = Game.Stations;

					// Bounds are recomputed every step from the current counts, because ships are
					// added and removed between steps.
					ArrayBounds arrayBoundsShips = GetArrayBounds(Part, TotalParts, ships.Count);
					ArrayBounds arrayBoundsStations = GetArrayBounds(Part, TotalParts, stations.Count);

					float dt = Dt;

					// The Count check clips the last slices, because ceiling rounding can push End
					// past the list: with 10 ships and 4 parts, part_length is 3 and part 3 gets
					// 9..12, which is cut to 9..10.
					for (int i = arrayBoundsShips.Start; i < arrayBoundsShips.End && i < ships.Count; i++)
					{
						ships[i].UpdateThreaded(dt);
					}

					for (int i = arrayBoundsStations.Start; i < arrayBoundsStations.End && i < stations.Count; i++)
					{
						stations[i].UpdateThreaded(dt);
					}

					// Signals the main thread that this slice is finished.
					ResetEventB.Set();
				}
			}

			/// <summary>
			/// Splits length into total slices of equal size, rounded up. With 2 items and 4 parts
			/// each slice is 1 long, so parts 2 and 3 start past the end and do nothing. With
			/// length 0 the clamp to 1 still gives ranges, but the Count checks in Run skip them.
			/// </summary>
			private static ArrayBounds GetArrayBounds(int part, int total, int length)
			{
				int part_length = (int)Math.Ceiling((float)length / (float)total);
				if (part_length < 1)
					part_length = 1;

				var arrayBounds = new ArrayBounds();
				arrayBounds.Start = part_length * part;
				arrayBounds.End = part_length * (part + 1);
				return arrayBounds;
			}

			private struct ArrayBounds
			{
				public int Start;
				public int End;
			}
		}


		/// <summary>
		/// Shared by all sessions; ships removed in Update are returned here.
		/// </summary>
		public static ObjectPool<Ship> ShipPool = new ObjectPool<Ship>(5000);

		public TweenManager TweenManager;

		public WorldSize WorldSize;
		public DifficultyMode DifficultyMode;

		public ControlMode ControlMode;

		public Color PlayerColor;
		public bool FirstPlay;

		public SpriteBatch SpriteBatch;
		/// <summary>
		/// All four batches are begun with the camera transform in Draw and ended in reverse order.
		/// </summary>
		public SpriteBatch SpriteBatch2;
		public SpriteBatch SpriteBatch3;
		public SpriteBatch SpriteBatch4;

		/// <summary>
		/// The orthographic projection maps screen pixels with the origin at the top left and y
		/// pointing down; View is set to the camera transform every Draw.
		/// </summary>
		public BasicEffect Effect;

		public Camera Camera;

		public Team PlayerTeam;
		public TeamControllerHuman HumanTeamController;

		/// <summary>
		/// Handed out by NextID, and saved and restored so that IDs issued after a load keep
		/// counting from the saved value.
		/// </summary>
		private int nextID = 1;

		public FastList<Team> Teams;
		public FastList<Station> Stations;
		public FastList<Ship> Ships;
		public FastList<Tunnel> Tunnels;
		public FastList<TeamController> TeamControllers;

		public float WorldRadius;
		public float MaxDistance;
		/// <summary>
		/// Both values are computed in Initialize as 1.3 times WorldRadius and its square.
		/// </summary>
		public float MaxDistanceSquared;
		public BoundingSphere WorldBoundingSphere;

		public FastList<TouchWave> TouchWaves;

		public SectorManager Sectors;

		public GameSoundManager SoundManager;

		/// <summary>
		/// Reset to false at the start of every Update.
		/// </summary>
		public bool IgnoreTap;

		public float TotalTime;

		/// <summary>
		/// Set only at the end of Initialize; until then SaveGameToRecent does nothing.
		/// </summary>
		public bool Initialized;
		public GameSpeed GameSpeed;

		private InterfaceRenderer interfaceRenderer;

		public bool LoadFromRecent;

		private List<GameThread> threads = new List<GameThread>();

		/// <summary>
		/// Set on the first simulation step, whether or not any workers are created, so the core
		/// count is checked only once until EndGameThreads.
		/// </summary>
		private bool gameThreadsStarted;

		private bool useSingleThread;

		/// <summary>
		/// True between a FreeDrag and a DragComplete gesture; mouse edge scrolling is skipped
		/// while it is set.
		/// </summary>
		private bool isGestureScrolling;
		/// <summary>
		/// Holds the negated delta of the last flick. flickFluctuation scales it from 1 down to 0
		/// at 2 per second, so a flick coasts for half a second.
		/// </summary>
		private Vector2 flickSpeed;
		private float flickFluctuation;

		/// <summary>
		/// The lists must exist before loading or generating, because both fill them. MaxDistance
		/// comes afterwards because WorldRadius is set by either path. Stations are initialized
		/// only after the SectorManager exists.
		/// </summary>
		public void Initialize()
		{
			TweenManager = new TweenManager();
			GameSpeed = GameSpeed.Normal;

			SpriteBatch = new SpriteBatch(IceCore.GraphicsDevice);
			SpriteBatch2 = new SpriteBatch(IceCore.GraphicsDevice);
			SpriteBatch3 = new SpriteBatch(IceCore.GraphicsDevice);
			SpriteBatch4 = new SpriteBatch(IceCore.GraphicsDevice);

			Effect = new BasicEffect(IceCore.GraphicsDevice)
			{
				VertexColorEnabled = false,
				Projection = Matrix.CreateOrthographicOffCenter(0, IceCore.Resolution.Width, IceCore.Resolution.Height, 0, 0, 1),
			};

			Camera = new Camera();

			SoundManager = new GameSoundManager();

			interfaceRenderer = new InterfaceRenderer();
			interfaceRenderer.Initialize();

			Teams = new FastList<Team>(100);
			Stations = new FastList<Station>(200);
			Tunnels = new FastList<Tunnel>(500);
			Ships = new FastList<Ship>(5000);
			TeamControllers = new FastList<TeamController>(100);
			TouchWaves = new FastList<TouchWave>(10);

			if (LoadFromRecent)
			{
				// If loading fails, the recent save is removed and the exception is rethrown to
				// the caller.
				try
				{
					LoadGameFromRecent();
				}
				catch
				{
					IceCore.SaveManager.RemoveRecentGame();

					throw;
				}
			}
			else
			{
				InitializeGenerate();
			}

			MaxDistance = WorldRadius * 1.3f;
			MaxDistanceSquared = MaxDistance * MaxDistance;

			Sectors = new SectorManager();
			Sectors.Initialize();

			for (int i = 0; i < Stations.Count; i++)
			{
				Stations[i].Initialize();
			}

			// Queues the tutorial as one tween chain that runs only after Start and advances
			// through TweenManager.Update. The first message appears at 2 s and the next seven at
			// 5 s intervals, so the last appears at 37 s and the chain ends at 42 s.
			if (IceCore.Game.FirstPlay)
			{
                var t = TweenManager.CreateTween();
                t.Wait(TimeSpan.FromSeconds(2));
                
                t.Call(() =>
                                {
                                    interfaceRenderer.ShowInfoText("HELLO! THIS IS ICE.", Color.WhiteSmoke);
                                });
                t.Wait(TimeSpan.FromSeconds(5));
                
                t.Call(() =>
                                {
                                    interfaceRenderer.ShowInfoText("USE YOUR UNITS TO CAPTURE ENEMY BASES.", Color.WhiteSmoke);
                                });
                t.Wait(TimeSpan.FromSeconds(5));
                
                t.Call(() =>
                                {
                                    interfaceRenderer.ShowInfoText("SEEMS EASY, RIGHT?", Color.WhiteSmoke);
                                });
                t.Wait(TimeSpan.FromSeconds(5));
                
                t.Call(() =>
                                {
                                    interfaceRenderer.ShowInfoText("WELL, THERE IS ONE CATCH...", Color.WhiteSmoke);
                                });
                t.Wait(TimeSpan.FromSeconds(5));
                
                t.Call(() =>
                                {
                                    interfaceRenderer.ShowInfoText("YOU CAN ONLY CAPTURE STATIONS...", Color.WhiteSmoke);
                                });
                t.Wait(TimeSpan.FromSeconds(5));

                t.Call(() =>
                                {
                                    // The only tutorial line shown in the player's own color.
                                    interfaceRenderer.ShowInfoText("CONNECTED WITH YOUR TEAM COLOR.", PlayerColor);
                                });
                t.Wait(TimeSpan.FromSeconds(5));
                
                t.Call(() =>
                                {
                                    interfaceRenderer.ShowInfoText("OTHERWISE IT WON'T WORK.", Color.WhiteSmoke);
                                });
                t.Wait(TimeSpan.FromSeconds(5));
                
                t.Call(() =>
                                {
                                    interfaceRenderer.ShowInfoText("NOW TRY TO DO YOUR BEST, GOOD LUCK!", Color.WhiteSmoke);
                                });
                t.Wait(TimeSpan.FromSeconds(5));
                
                t.Start();
			}

			Initialized = true;
		}

		/// <summary>
		/// The player team and its human controller are linked both ways before the generator runs.
		/// The world radius is looked up from Balance by the chosen WorldSize.
		/// </summary>
		private void InitializeGenerate()
		{
			PlayerTeam = new Team
			{
				Color = PlayerColor,
				PlayerControlled = true,
			};

			HumanTeamController = new TeamControllerHuman { Team = PlayerTeam };
			PlayerTeam.Controller = HumanTeamController;

			WorldRadius = Balance.WorldRadius[WorldSize];
			WorldBoundingSphere = new BoundingSphere(Vector3.Zero, WorldRadius);

			GameGenerator.Geneate();
		}

		/// <summary>
		/// With one logical processor no workers are created and UpdateThreaded runs the work
		/// inline. Otherwise one worker per processor is started; these are foreground threads, so
		/// they keep the process alive until EndGameThreads releases them.
		/// </summary>
		private void StartGameThreads()
		{
			gameThreadsStarted = true;

			int coreCount = GetCoreCount();

			if (coreCount <= 1)
			{
				useSingleThread = true;
				return;
			}

			useSingleThread = false;
			for (int i = 0; i < coreCount; i++)
			{
				var gameThread = new GameThread { Game = this, Part = i, TotalParts = coreCount };
				threads.Add(gameThread);

				var thread = new Thread(gameThread.Run);
				thread.Start();
			}
		}

		/// <summary>
		/// Each worker is marked dead and then woken so it returns from Run. With the flag cleared,
		/// a later UpdateThreaded would start a new set of workers.
		/// </summary>
		public void EndGameThreads()
		{
			gameThreadsStarted = false;
			for (int i = 0; i < threads.Count; i++)
			{
				GameThread gameThread = threads[i];
				gameThread.Alive = false;
				gameThread.ResetEventA.Set();
			}
			threads.Clear();
		}

		/// <summary>
		/// Returns without saving until Initialize has completed; otherwise it takes a snapshot
		/// through MakeGameSave and hands it to the save manager.
		/// </summary>
		public void SaveGameToRecent()
		{
			if (!Initialized)
				return;

			var settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.OmitXmlDeclaration = true;

			GameSave save = MakeGameSave();

			IceCore.SaveManager.SaveRecentGame(save);
		}

		/// <summary>
		/// Throws when there is no recent save. Every object is constructed, given its LoadSave
		/// data and registered by ID before any LoadSaveLate runs, so the late pass can resolve
		/// references to any other object whatever its type.
		/// </summary>
		private bool LoadGameFromRecent()
		{
			GameSave save = IceCore.SaveManager.LoadRecentGame();
			if (save == null)
				throw new Exception("Could not load game.");

			LoadGameSave(save);

			var provider = new GameSaveProvider();

			// ORDER!!!
			var teamSaves = save.Teams.Select(el => new KeyValuePair<TeamSave, Team>(el, new Team())).ToList();
			// The controller class is chosen from the runtime type of its save; an unrecognized
			// save type throws, which makes Initialize remove the recent save.
			var teamControllerSaves = save.TeamControllers.Select(delegate(TeamControllerSave el)
			{
				if (el is TeamControllerAISave)
					return new KeyValuePair<TeamControllerSave, TeamController>(el, new TeamControllerAI());
				if (el is TeamControllerAIAdvancedSave)
					return new KeyValuePair<TeamControllerSave, TeamController>(el, new TeamControllerAIAdvanced());
				if (el is TeamControllerHumanSave)
					return new KeyValuePair<TeamControllerSave, TeamController>(el, new TeamControllerHuman());
				if (el is TeamControllerNeutralSave)
					return new KeyValuePair<TeamControllerSave, TeamController>(el, new TeamControllerNeutral());
				throw new Exception("Missing type of TeamController");
			}).ToList();

			var stationSaves = save.Stations.Select(el => new KeyValuePair<StationSave, Station>(el, new Station())).ToList();
			var tunnelSaves = save.Tunnels.Select(el => new KeyValuePair<TunnelSave, Tunnel>(el, new Tunnel())).ToList();
			var shipSaves = save.Ships.Select(el => new KeyValuePair<ShipSave, Ship>(el, new Ship())).ToList();

			foreach (var pair in teamSaves)
			{
				pair.Value.LoadSave(pair.Key);
				provider.Teams.Add(pair.Value.ID, pair.Value);
			}

			foreach (var pair in teamControllerSaves)
			{
				pair.Value.LoadSave(pair.Key);
				provider.TeamControllers.Add(pair.Value.ID, pair.Value);
			}

			foreach (var pair in stationSaves)
			{
				pair.Value.LoadSave(pair.Key);
				provider.Stations.Add(pair.Value.ID, pair.Value);
			}

			foreach (var pair in tunnelSaves)
			{
				pair.Value.LoadSave(pair.Key);
				provider.Tunnels.Add(pair.Value.ID, pair.Value);
			}

			foreach (var pair in shipSaves)
			{
				pair.Value.LoadSave(pair.Key);
				provider.Ships.Add(pair.Value.ID, pair.Value);
			}

			foreach (var pair in teamSaves)
				pair.Value.LoadSaveLate(pair.Key, provider);

			foreach (var pair in teamControllerSaves)
				pair.Value.LoadSaveLate(pair.Key, provider);

			foreach (var pair in stationSaves)
				pair.Value.LoadSaveLate(pair.Key, provider);

			foreach (var pair in tunnelSaves)
				pair.Value.LoadSaveLate(pair.Key, provider);

			foreach (var pair in shipSaves)
				pair.Value.LoadSaveLate(pair.Key, provider);

			// Runs after every entity's late pass, because it looks up the player team and human
			// controller by ID and copies all objects into the game lists.
			LoadGameSaveLate(save, provider);
			provider.Clear();

			return true;
		}

		/// <summary>
		/// The IDs of the player team and the human controller are stored so that LoadGameSaveLate
		/// can find those objects again.
		/// </summary>
		public GameSave MakeGameSave()
		{
			var save = new GameSave();

			save.DifficultyMode = DifficultyMode;
			save.FirstPlay = FirstPlay;
			save.HumanTeamControllerID = HumanTeamController.ID;
			save.NextID = nextID;
			save.PlayerColor = PlayerColor;
			save.PlayerControlledTeamID = PlayerTeam.ID;
			save.TotalTime = TotalTime;
			save.WorldBoundingSphere = WorldBoundingSphere;
			save.WorldRadius = WorldRadius;
			save.WorldSize = WorldSize;
			save.ControlMode = ControlMode;

			save.Ships = Ships.Select(delegate(Ship ship) { return ship.MakeShipSave(); }).ToList();
			save.Teams = Teams.Select(delegate(Team team) { return team.MakeTeamSave(); }).ToList();
			save.TeamControllers = TeamControllers.Select(delegate(TeamController controller) { return controller.MakeTeamControllerSave(); }).ToList();
			save.Stations = Stations.Select(delegate(Station station) { return station.MakeStationSave(); }).ToList();
			save.Tunnels = Tunnels.Select(delegate(Tunnel tunnel) { return tunnel.MakeTunnelSave(); }).ToList();

			save.Camera = Camera.MakeSave();

			return save;
		}

		/// <summary>
		/// Restores scalar settings and the camera only; it runs before any entity exists, so it
		/// cannot touch entity references.
		/// </summary>
		public void LoadGameSave(GameSave save)
		{
			DifficultyMode = save.DifficultyMode;
			FirstPlay = save.FirstPlay;

			nextID = save.NextID;
			PlayerColor = save.PlayerColor;
			TotalTime = save.TotalTime;
			WorldBoundingSphere = save.WorldBoundingSphere;
			WorldRadius = save.WorldRadius;
			WorldSize = save.WorldSize;
			ControlMode = save.ControlMode;

			Camera.LoadSave(save.Camera);
		}

		public void LoadGameSaveLate(GameSave save, GameSaveProvider provider)
		{
			// Casts the looked-up controller to TeamControllerHuman, so the stored ID must belong
			// to a human controller.
			HumanTeamController = (TeamControllerHuman)provider.TeamControllers[save.HumanTeamControllerID];
			PlayerTeam = provider.Teams[save.PlayerControlledTeamID];

			// The order of the game lists follows the enumeration order of the provider's
			// collections.
			Ships.AddRange(provider.Ships.Values);
			Teams.AddRange(provider.Teams.Values);
			TeamControllers.AddRange(provider.TeamControllers.Values);
			Stations.AddRange(provider.Stations.Values);
			Tunnels.AddRange(provider.Tunnels.Values);

			// InitializeLate
			foreach (Ship ship in Ships)
			{
				// Initialize gives a new ship full health; a loaded ship keeps the health it had.
				float health = ship.Health;
				// Ships and tunnels get their Initialize call here, after every object is in
				// place.
				ship.Initialize();
				ship.Health = health;
			}

			foreach (Tunnel tunnel in Tunnels)
			{
				tunnel.Initialize();
			}
		}

		public void LoadContent()
		{
		}

		/// <summary>
		/// Input and interface are handled once per frame; the simulation block runs GameSpeed
		/// times; win and loss checks, player input and the camera come last.
		/// </summary>
		public void Update(float dt)
		{
			TweenManager.Update(TimeSpan.FromSeconds(dt));
			IceCore.SaveManager.TotalGameTime += dt;

			IgnoreTap = false;
			TotalTime += dt;

			// Scrolling and zooming
			if (IceCore.Input.SupportsMouse)
			{
				UpdateMouseZooming(dt);
				UpdateMouseEdgeScrolling(dt);
			}

			if (IceCore.ControllerInput.HasConnectedController)
			{
				UpdateControllerZooming(dt);
				UpdateControllerInput(dt);
				UpdateControllerScrolling(dt);
			}

			UpdateGestureScrolling(dt);
			UpdateGestureZooming(dt);
			UpdateKeyboardScrolling(dt);
			SoundManager.Update(dt);

			interfaceRenderer.Update(dt);

			// Iterating backwards lets RemoveAt drop finished waves without skipping the next one.
			for (int i = TouchWaves.Count - 1; i >= 0; i--)
			{
				TouchWave touchWave = TouchWaves[i];
				touchWave.Update(dt);
				if (touchWave.Remove)
					TouchWaves.RemoveAt(i);
			}

			// The enum's integer value is the number of full simulation steps this frame, each
			// using the same dt.
			for (int z = 0; z < (int)GameSpeed; z++)
			{
				// Every PreUpdate runs before any Update in the same step.
				for (int i = 0; i < Teams.End; i++)
					Teams[i].PreUpdate();

				for (int i = 0; i < Stations.End; i++)
					Stations[i].PreUpdate();

				for (int i = 0; i < Ships.End; i++)
					Ships[i].PreUpdate();

				for (int i = 0; i < Tunnels.End; i++)
					Tunnels[i].Update(dt);

				for (int i = 0; i < Teams.End; i++)
					Teams[i].Update(dt);

				for (int i = 0; i < Stations.End; i++)
					Stations[i].Update(dt);

				Sectors.Update(dt);

				for (int i = 0; i < Ships.End; i++)
					Ships[i].PreUpdateLate();

				// Blocks until all ship and station threaded updates are done, so Ship.Update
				// below sees their results.
				UpdateThreaded(dt);

				// Runs backwards so that removing a ship does not skip the one after it; removed
				// ships go back to ShipPool.
				for (int i = Ships.End - 1; i >= 0; i--)
				{
					Ship ship = Ships[i];
					ship.Update(dt);

					if (ship.Remove)
					{
						Ships.RemoveAt(i);
						ShipPool.Put(ship);
					}
				}

				for (int i = 0; i < TeamControllers.End; i++)
				{
					TeamController teamController = TeamControllers[i];
					teamController.Update(dt);
				}

				// Removal happens in a separate pass after every controller has updated, and it
				// also drops the controller's team.
				for (int i = TeamControllers.End - 1; i >= 0; i--)
				{
					TeamController teamController = TeamControllers[i];
					if (teamController.Remove)
					{
						TeamControllers.RemoveAt(i);
						Teams.Remove(teamController.Team);
					}
				}
			}

			// A team that owns every station wins. A team with no stations loses if it is the
			// player's team or has no ships left, so an AI team that still has ships stays in
			// play. These checks run every frame while the condition holds.
			for (int i = 0; i < TeamControllers.End; i++)
			{
				TeamController tc = TeamControllers[i];
				if (tc.Team.StationList.Count == Stations.Count)
				{
					tc.YouWon(dt);
				}
				else if (tc.Team.StationList.Count <= 0)
				{
					if (tc.Team.PlayerControlled || tc.Team.ShipCount <= 0)
					{
						tc.YouLost(dt);
					}
				}
			}

			HumanTeamController.UpdatePlayerInput(dt);

			Camera.Update(dt);
		}

		/// <summary>
		/// Starts the workers on the first call. In the threaded case the main thread only signals
		/// all workers and then waits for each one, doing no slice itself.
		/// </summary>
		private void UpdateThreaded(float dt)
		{
			if (!gameThreadsStarted)
				StartGameThreads();

			if (useSingleThread)
			{
				for (int i = 0; i < Ships.End; i++)
					Ships[i].UpdateThreaded(dt);

				for (int i = 0; i < Stations.End; i++)
					Stations[i].UpdateThreaded(dt);
			}
			else
			{
				for (int i = 0; i < threads.Count; i++)
				{
					GameThread gameThread = threads[i];
					gameThread.Dt = dt;
					gameThread.ResetEventA.Set();
				}

				for (int i = 0; i < threads.Count; i++)
				{
					GameThread gameThread = threads[i];
					gameThread.ResetEventB.Wait();
					gameThread.ResetEventB.Reset();
				}
			}
		}

		private static int GetCoreCount()
		{
			return Environment.ProcessorCount;
		}

		/// <summary>
		/// Draws in this order: touch waves, tunnels, move targets, stations, health circles,
		/// ships. With Deferred sorting, sprites are submitted at End, so SpriteBatch4's content
		/// goes down first and SpriteBatch's lands on top.
		/// </summary>
		public void Draw()
		{
			SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.AnisotropicClamp, null, null, null, Camera.Transform);
			SpriteBatch2.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.AnisotropicClamp, null, null, null, Camera.Transform);
			SpriteBatch3.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.AnisotropicClamp, null, null, null, Camera.Transform);
			SpriteBatch4.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.AnisotropicClamp, null, null, null, Camera.Transform);

			Effect.View = Camera.Transform;

			for (int i = 0; i < TouchWaves.End; i++)
				TouchWaves[i].Draw();

			for (int i = 0; i < Tunnels.End; i++)
				Tunnels[i].Draw();

			for (int i = 0; i < PlayerTeam.MoveTargets.End; i++)
				PlayerTeam.MoveTargets[i].Draw();

			for (int i = 0; i < Stations.End; i++)
				Stations[i].Draw();

			// The health-circle vertex buffer is bound once for the whole pass; any exception from
			// the pass is caught so the rest of the frame still draws.
			IceCore.GraphicsDevice.SetVertexBuffer(StationRenderer.HealthCircleVertexBuffer);
			try
			{
				for (int i = 0; i < Stations.End; i++)
					Stations[i].DrawHealthCircles();
			}
			catch
			{
			}

			for (int i = 0; i < Ships.End; i++)
				Ships[i].Draw();

			SpriteBatch4.End();
			SpriteBatch3.End();
			SpriteBatch2.End();
			SpriteBatch.End();

			// Runs after all world batches have ended.
			interfaceRenderer.Draw();
		}

		public void Exit()
		{
			EndGameThreads();
		}

		/// <summary>
		/// Creates and registers a new neutral team with zero stats on every call; it is not
		/// cached.
		/// </summary>
		public Team GetNeutralTeam()
		{
			// Create one, AI style
			var team = new Team
			{
				Color = Color.WhiteSmoke,
				Neutral = true,

				Attack = 0,
				Health = 0,
				Speed = 0,
			};

			var controller = new TeamControllerNeutral
			{
				Team = team,
			};

			team.Controller = controller;

			TeamControllers.Add(controller);
			Teams.Add(team);

			return team;
		}

		/// <summary>
		/// Post-increment: it returns the current value and then advances it, so the first call
		/// after construction returns 1.
		/// </summary>
		public int NextID()
		{
			return nextID++;
		}

		/// <summary>
		/// Works only for premium users. Normal and Fast swap, and any other value becomes Normal.
		/// </summary>
		public void ToggleGameSpeed()
		{
			if (!IceCore.SaveManager.IsPremium)
				return;

			GameSpeed newGameSpeed = GameSpeed.Normal;
			switch (GameSpeed)
			{
				case GameSpeed.Normal: newGameSpeed = GameSpeed.Fast; break;
				case GameSpeed.Fast: newGameSpeed = GameSpeed.Normal; break;
			}

			GameSpeed = newGameSpeed;
			interfaceRenderer.UpdateGameSpeedButtonTexture();
		}

		/// <summary>
		/// Each action fires only on the frame a button changes from released to pressed, so
		/// holding it acts once. Every connected controller is processed, so two pads pressing
		/// together spend two upgrades. Each of Attack, Health and Speed stops at 10.
		/// </summary>
		private void UpdateControllerInput(float dt)
		{
			foreach (var controllerPair in IceCore.ControllerInput.ConnectedControllers)
			{
				GamePadState current = controllerPair.Current;
				var buttonState = current.Buttons.Y;
				if (buttonState == ButtonState.Pressed)
				{
					GamePadState last = controllerPair.Last;
					if (last.Buttons.Y == ButtonState.Released)
					{
						ToggleGameSpeed();
					}
				}

				if (current.DPad.Left == ButtonState.Pressed && controllerPair.Last.DPad.Left == ButtonState.Released && IceCore.Game.PlayerTeam.UpgradesAvailabe > 0 && PlayerTeam.Attack < 10)
				{
					IceCore.Game.PlayerTeam.Attack++;
					IceCore.Game.PlayerTeam.UpgradesAvailabe -= 1;
				}

				if (current.DPad.Up == ButtonState.Pressed && controllerPair.Last.DPad.Up == ButtonState.Released && IceCore.Game.PlayerTeam.UpgradesAvailabe > 0 && PlayerTeam.Health < 10)
				{
					IceCore.Game.PlayerTeam.Health++;
					IceCore.Game.PlayerTeam.UpgradesAvailabe -= 1;
				}

				if (current.DPad.Right == ButtonState.Pressed && controllerPair.Last.DPad.Right == ButtonState.Released && IceCore.Game.PlayerTeam.UpgradesAvailabe > 0 && PlayerTeam.Speed < 10)
				{
					IceCore.Game.PlayerTeam.Speed++;
					IceCore.Game.PlayerTeam.UpgradesAvailabe -= 1;
				}
			}
		}

		/// <summary>
		/// The zoom step is proportional to the current zoom, so zooming feels even at any level.
		/// Full stick at dt 1/60 and zoom 2 gives ZoomBy(0.133), centred on the screen middle.
		/// </summary>
		private void UpdateControllerZooming(float dt)
		{
			foreach (var controllerPair in IceCore.ControllerInput.ConnectedControllers)
			{
				GamePadState current = controllerPair.Current;
				float rightThumbStickY = current.ThumbSticks.Right.Y;

				if (rightThumbStickY != 0)
					Camera.ZoomBy(rightThumbStickY * 4f * dt * Camera.Zoom, IceCore.Resolution.Size / 2);
			}
		}

		/// <summary>
		/// The move is not scaled by dt, so it is 13/Zoom units per frame. Stick Y is negated
		/// because stick-up is positive while screen-up is negative.
		/// </summary>
		private void UpdateControllerScrolling(float dt)
		{
			foreach (var controllerPair in IceCore.ControllerInput.ConnectedControllers)
			{
				GamePadState current = controllerPair.Current;
				Vector2 leftThumbstick = current.ThumbSticks.Left;
				Camera.MoveBy(new Vector2(leftThumbstick.X, -leftThumbstick.Y) * 13f / Camera.Zoom);
			}
		}

		/// <summary>
		/// The previous finger positions are rebuilt from the deltas, and their distance ratio is
		/// the zoom factor. Pinches closer than 150×Scale are ignored. Fingers moving from 250 to
		/// 300 apart give 1.2, or 1.2^1.3 ≈ 1.27 in TinyMode, around the midpoint.
		/// </summary>
		private void UpdateGestureZooming(float dt)
		{
			foreach (GestureSample gestureSample in IceCore.Input.Gestures)
			{
				if (gestureSample.GestureType == GestureType.Pinch)
				{
					Vector2 previousPointA = gestureSample.Position - gestureSample.Delta;
					Vector2 previousPointB = gestureSample.Position2 - gestureSample.Delta2;

					float distance = Vector2.Distance(gestureSample.Position, gestureSample.Position2);
					float dstLast = Vector2.Distance(previousPointA, previousPointB);

					if (distance > 150 * IceCore.Resolution.Scale)
					{
						float scale = distance / dstLast;

						if (IceCore.Resolution.TinyMode)
							Camera.ZoomTo((float)Math.Pow(scale, 1.3f) * Camera.Zoom, (gestureSample.Position + gestureSample.Position2) / 2);
						else
							Camera.ZoomTo(scale * Camera.Zoom, (gestureSample.Position + gestureSample.Position2) / 2);

					}
				}
			}
		}

		/// <summary>
		/// The flick uses the factor from the previous frame before new gestures are read. A
		/// FreeDrag cancels any coasting flick and moves the camera against the finger delta
		/// divided by zoom, so the world follows the finger.
		/// </summary>
		private void UpdateGestureScrolling(float dt)
		{
			// Flick
			Camera.MoveBy(flickSpeed * dt * flickFluctuation / Camera.Zoom);

            // Gesture scrolling
			foreach (GestureSample gestureSample in IceCore.Input.Gestures)
			{
                switch (gestureSample.GestureType)
                {
                    case GestureType.DragComplete:
                        isGestureScrolling = false;
                        break;

                    case GestureType.FreeDrag:
                        flickFluctuation = 0;
                        isGestureScrolling = true;
                        Camera.MoveBy(-gestureSample.Delta / Camera.Zoom);
                        break;

                    case GestureType.Flick:
                        flickSpeed = -gestureSample.Delta;
                        flickFluctuation = 1;
                        break;
                }
            }

			flickFluctuation -= 2 * dt;
			if (flickFluctuation < 0)
				flickFluctuation = 0;
		}

		private void UpdateMouseZooming(float dt)
		{
			if (IceCore.Input.MouseWheel != 0)
			{
				// One wheel notch reports 120, giving 0.15×Zoom per notch; at zoom 2 that is
				// ZoomBy(0.3) around the cursor.
				float val = IceCore.Input.MouseWheel * 1 / 120f * 0.15f * Camera.Zoom;
				Camera.ZoomBy(val, IceCore.Input.MousePosition);
			}
		}

		private void UpdateKeyboardScrolling(float dt)
		{
			// Speed is 800×Scale pixels per second in screen space, divided by zoom. When opposite
			// keys are held, the later check wins, so S overrides W and D overrides A.
			float cameraSpeed = 800f * IceCore.Resolution.Scale * dt / Camera.Zoom;
			Vector2 cameraMove = Vector2.Zero;

			if (IceCore.Input.GetKeyState(Keys.W) == KeyState.Pressed || IceCore.Input.GetKeyState(Keys.Up) == KeyState.Pressed)
				cameraMove.Y = -cameraSpeed;
			if (IceCore.Input.GetKeyState(Keys.S) == KeyState.Pressed || IceCore.Input.GetKeyState(Keys.Down) == KeyState.Pressed)
				cameraMove.Y = cameraSpeed;

			if (IceCore.Input.GetKeyState(Keys.A) == KeyState.Pressed || IceCore.Input.GetKeyState(Keys.Left) == KeyState.Pressed)
				cameraMove.X = -cameraSpeed;
			if (IceCore.Input.GetKeyState(Keys.D) == KeyState.Pressed || IceCore.Input.GetKeyState(Keys.Right) == KeyState.Pressed)
				cameraMove.X = cameraSpeed;

			Camera.MoveBy(cameraMove);
		}

		/// <summary>
		/// Inside a band 70×Scale wide along each edge, speed ramps linearly from full at the edge
		/// to zero at the inner side. At Scale 1, a cursor at x=35 moves the camera at half speed
		/// to the left. The left and top edges are checked first.
		/// </summary>
		private void UpdateMouseEdgeScrolling(float dt)
		{
			if (isGestureScrolling)
				return;

			float edgeDistance = 70 * IceCore.Resolution.Scale;
			Vector2 mousePosition = IceCore.Input.MousePosition;
			float cameraSpeed = 700f * IceCore.Resolution.Scale * dt / Camera.Zoom;
			Vector2 cameraMove = Vector2.Zero;

			if (mousePosition.X < edgeDistance)
			{
				cameraMove.X = MathHelper.Lerp(-cameraSpeed, 0, mousePosition.X / edgeDistance);
			}
			else if (IceCore.Resolution.Size.X - mousePosition.X < edgeDistance)
			{
				cameraMove.X = MathHelper.Lerp(cameraSpeed, 0, (IceCore.Resolution.Size.X - mousePosition.X) / edgeDistance);
			}

			if (mousePosition.Y < edgeDistance)
			{
				cameraMove.Y = MathHelper.Lerp(-cameraSpeed, 0, mousePosition.Y / edgeDistance);
			}
			else if (IceCore.Resolution.Size.Y - mousePosition.Y < edgeDistance)
			{
				cameraMove.Y = MathHelper.Lerp(cameraSpeed, 0, (IceCore.Resolution.Size.Y - mousePosition.Y) / edgeDistance);
			}

			Camera.MoveBy(cameraMove);
		}
	}
}
