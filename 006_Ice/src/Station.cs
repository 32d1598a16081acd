/*
 * Tracks a single capturable station: ships report hits through DoDamage, which adds them to a
 * per-team tally, and Update turns that tally into health loss, regeneration and possibly a change
 * of owner. Saving is split in two steps: LoadSave restores plain values, and LoadSaveLate
 * resolves the team and tunnels from the provider, so those must already be loaded. PreUpdate adds
 * the station back into its team's StationList, which Team.PreUpdate clears, so the team's
 * pre-update has to run first. UpdateThreaded refreshes the nearest hostile ship on its own timer,
 * apart from Update.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ice
{
	public class Station : Entity
	{
		/// <summary>
		/// Upper bound for Health; StationRenderer also divides by it to size the health ring.
		/// </summary>
		public static readonly int MaxHealth = 1000;

		public int ID = IceCore.Game.NextID();
		public Team Team;
		public Matrix PositionMatrix;
		public float Size;
		public FastList<Tunnel> Tunnels;
		public float Health;
		/// <summary>
		/// Nearest hostile ship within 450 units, or null when none is in range.
		/// </summary>
		public Ship ClosestEnemy;
		/// <summary>
		/// Stays at -1 when no enemy was found in the last search.
		/// </summary>
		public float ClosestEnemyDistanceSquared;
		public int EnemiesAround;
		public int ChildShipCount;
		public bool ConnectedWithPlayer;

		private ShipSpawner Spawner;
		private StationRenderer renderer;

		/// <summary>
		/// Damage each team dealt since the last Update; values are zeroed every Update but keys
		/// stay.
		/// </summary>
		private Dictionary<Team, float> damageByTeam = new Dictionary<Team, float>(10);

		public Station()
		{
			Size = 100;
			Health = MaxHealth;
			Tunnels = new FastList<Tunnel>();
			renderer = new StationRenderer(this);
			Spawner = new ShipSpawner(this);
		}

		public StationSave MakeStationSave()
		{
			StationSave save = new StationSave()
			{
				ID = ID,
				Health = Health,
				Position = Position,
				Spawner = Spawner.MakeShipSpawnerSave(),
				TeamID = Team.ID,
				TunnelIDList = Tunnels.Select(tunnel => tunnel.ID).ToList()
			};

			return save;
		}

		public void LoadSave(StationSave save)
		{
			ID = save.ID;
			Health = save.Health;
			Position = save.Position;
			Spawner.LoadSave(save.Spawner);
		}

		public void LoadSaveLate(StationSave save, GameSaveProvider provider)
		{
			// Looks teams and tunnels up by saved ID, so the provider must already hold them.
			Team = provider.Teams[save.TeamID];
			foreach (int id in save.TunnelIDList)
			{
				Tunnels.Add(provider.Tunnels[id]);
			}
		}

		public void Initialize()
		{
			// Built once from Position in scaled units and used as the world matrix of the health
			// ring, so it reflects Position at initialization.
			PositionMatrix = Matrix.CreateTranslation(new Vector3(Position * IceCore.Resolution.Scale, 0));
		}

		public void PreUpdate()
		{
			Team.StationList.Add(this);
			ChildShipCount = 0;
		}

		public void Update(float dt)
		{
			ConnectedWithPlayer = false;
			// True when any tunnel's outgoing end belongs to a player-controlled team; this drives
			// the dimming in StationRenderer.
			for (int i = 0; i < Tunnels.Count; i++)
			{
				if (Tunnels[i].StationOut.Team.PlayerControlled)
				{
					ConnectedWithPlayer = true;
					break;
				}
			}

			// Loss is capped at 60 health per second: with dt 0.1 and hits of 50 and 30, health
			// drops by 6, not 80.
			float maxHealthChange = 60*dt;

			float totalDamage = 0;
			foreach (var kvp in damageByTeam)
			{
				totalDamage += kvp.Value;
			}
			Health -= MathHelper.Min(totalDamage, maxHealthChange);
			if (Health < 0)
			{
				Health = 0;
				// Only a station driven below zero is handed to the team with the largest damage
				// this frame; if UpdateTeam refuses, health stays at 0 and regenerates.
				List<KeyValuePair<Team, float>> teamOrder = damageByTeam.OrderByDescending(el => el.Value).ToList();

				if (teamOrder.Count > 0)
				{
					UpdateTeam(teamOrder[0].Key);
				}
			}

			// Keys are copied so the dictionary is written through its indexer while iterating a
			// separate list.
			List<Team> keysCopy = new List<Team>(damageByTeam.Keys);
			foreach (Team team in keysCopy)
			{
				damageByTeam[team] = 0;
			}

			// Regeneration of 3 per second applies after damage, even in a frame where damage was
			// taken.
			Health += dt * 3;
			if (Health > MaxHealth) Health = MaxHealth;

			Spawner.Update(dt);

			renderer.Update(dt);
		}


		float findClosestElapsed;
		public void UpdateThreaded(float dt)
		{
			findClosestElapsed += dt;
			if (findClosestElapsed > .5f)
			{
				// Restarting from a random value in [-0.5, 0] makes the next search come 0.5 to 1
				// seconds later, so stations spread their searches over frames.
				findClosestElapsed = IceCore.Random.NextFloat(-.5f, 0);
				FindClosestEnemy();				
			}
		}

		private void FindClosestEnemy()
		{
			float closestDistanceSquared = -1;
			Ship closest = null;

			// Compared with squared lengths, so no square root is taken per ship.
			float panicDistance = 450 * 450;
			EnemiesAround = 0;

			var sectorRange = IceCore.Game.Sectors.GetSectorsAround(Position, 4);
			sectorRange.EnumerateSectors(ship => 
			{
				if (ship.Team != Team)
				{
					// Two neutral teams never count as enemies of each other.
					if (!Team.Neutral || !ship.Team.Neutral)
					{
						Vector2 delta = ship.Position - Position;
						float lengthSquared = delta.LengthSquared();
						if (lengthSquared < panicDistance)
						{
							EnemiesAround++;
							// The -1 sentinel lets the first ship in range always become the
							// candidate.
							if (closestDistanceSquared < 0 || lengthSquared < closestDistanceSquared)
							{
								closest = ship;
								closestDistanceSquared = lengthSquared;
							}
						}
					}
				}

			});

			ClosestEnemy = closest;
			ClosestEnemyDistanceSquared = closestDistanceSquared;
		}

		private void UpdateTeam(Team team)
		{
			// When a neutral team did the most damage, the station goes to the game's neutral team
			// at half health without the tunnel check.
			if (team.Neutral)
			{
				Team = IceCore.Game.GetNeutralTeam();
				Health = MaxHealth/2;
				return;
			}

			bool capturable = false;
			foreach (Tunnel tunnel in Tunnels)
			{
				// A team can only take the station if one of its tunnels leads out to a station
				// that team already owns.
				if (tunnel.StationOut.Team == team)
				{
					capturable = true;
					break;
				}
			}

			if (capturable)
			{
				// The losing team's controller is told before Team is reassigned.
				Team.Controller.YourBaseWasCaptured(this, team);

				Team = team;
				Team.Points += 20;
				Health = MaxHealth/2;

				if (Team.PlayerControlled)
				{
					IceCore.Game.SoundManager.PlaySound(IceCore.Assets.Collected, Position, 1f, true);
					IceCore.SaveManager.BasesCaptured++;
				}
			}
		}

		public void Draw()
		{
			renderer.Draw();
		}

		public void DrawHealthCircles()
		{
			renderer.DrawHealthCircle();
		}

		public override bool DoDamage(Ship ship, float damage)
		{
			// Hits accumulate until the next Update; always returns false.
			if (!damageByTeam.ContainsKey(ship.Team)) damageByTeam.Add(ship.Team, 0);
			damageByTeam[ship.Team] = damageByTeam[ship.Team] + damage;
			return false;
		}

	}
}
