/*
 * Represents a team's move marker at a position, optionally aimed at a station, that spins, fades
 * in and out over TimeToLive seconds and sets Remove when it is finished. Its Subscribers list is
 * borrowed from a static pool in the constructor, cleared each frame by PreUpdate and handed back
 * by OnRemove. MakeSave stores the station as an ID, and LoadSaveLate turns that ID back into a
 * station through the provider.
 */
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Ice
{
	public class MoveTarget
	{
		public int ID = IceCore.Game.NextID();
	
		public Team Team;
		public Vector2 Position;
		public float Time;
		public Station TargetStation;
		public int CountLeft;
		public int CountMax;

		public float TimeToLive = 90;

		public bool Remove = false;

		public bool Alive;

		private float rotation;
		private float transparency;
		
		public FastList<MoveTargetSubscriber> Subscribers;
		
		/// <summary>
		/// Shared by all targets; lists come back here from OnRemove and are reused by later
		/// constructors.
		/// </summary>
		private static ObjectPool<FastList<MoveTargetSubscriber>> subscriberListPool;

		private static Curve transparencyCurve;

		private bool wasTargetStationEnemyTeam = false;
		
		static MoveTarget()
		{
			subscriberListPool = new ObjectPool<FastList<MoveTargetSubscriber>>();
			
			transparencyCurve = new Curve();
			transparencyCurve.PostLoop = CurveLoopType.Constant;
			transparencyCurve.PreLoop = CurveLoopType.Constant;
			
			// With TimeToLive 90, alpha ramps to 1 by 0.9 s, holds until 72 s, falls to 0 by 85.5
			// s and stays 0 until removal at 90 s.
			transparencyCurve.Keys.Add(new CurveKey(0.0f, 0.0f));
			transparencyCurve.Keys.Add(new CurveKey(0.01f, 1.0f));
			transparencyCurve.Keys.Add(new CurveKey(0.80f, 1.0f));
			transparencyCurve.Keys.Add(new CurveKey(0.95f, 0.0f));
		}
		
		public MoveTarget()
		{
			Alive = true;
		
			Subscribers = subscriberListPool.GetOrDefault();
			if (Subscribers == null)
			{
				Subscribers = new FastList<MoveTargetSubscriber>(150);
			}
		}
		public void OnRemove()
		{
			Subscribers.Clear();
			
			subscriberListPool.Put(Subscribers);
			// Any PreUpdate on this target after this point would hit a null list.
			Subscribers = null;
		}
		public MoveTargetSave MakeSave()
		{
			MoveTargetSave save = new MoveTargetSave();
		
			save.ID = ID;
			save.Position = Position;
			save.Time = Time;
			save.TimeToLive = TimeToLive;
			save.Alive = Alive;
			save.TargetStationID = TargetStation != null ? TargetStation.ID : 0;
		
			return save;
		}
		public void LoadSaveLate(MoveTargetSave save, GameSaveProvider provider)
		{
			ID = save.ID;
			Position = save.Position;
			Time = save.Time;
			TimeToLive = save.TimeToLive;
			Alive = save.Alive;
			
			// 0 marks no station, matching MakeSave; the station must already be in the provider's
			// table.
			if (save.TargetStationID != 0)
			{
				TargetStation = provider.Stations[save.TargetStationID];
			}
		}
		public void PreUpdate()
		{
			Subscribers.Clear();
		}
		public void Update(float dt)
		{
			if (TargetStation != null)
			{
				bool enemyTeam = TargetStation.Team != Team;
			
				// The target dies when its station turns from enemy to own team. The flag starts
				// false, so a station that is already friendly at the first update does not
				// trigger this.
				if (enemyTeam == false && wasTargetStationEnemyTeam == true)
				{
					Alive = false;
				}
				wasTargetStationEnemyTeam = enemyTeam;
			}

			rotation += dt * MathHelper.Pi * 0.5f;
		
			// After the target dies, alpha 1 fades to 0 in 0.7 s.
			const float fadeOutSpeed = 1.0f / 0.7f;
		
			if (Alive == true)
			{
				Time += dt;
				transparency = transparencyCurve.Evaluate(Time / TimeToLive);
				if (Time > TimeToLive)
				{
					Remove = true;
				}
			}
			else
			{
				transparency -= fadeOutSpeed * dt;
				if (transparency < 0.0f)
				{
					Remove = true;
				}
			}
		}
		public void Draw()
		{
			// Uses the shared game SpriteBatch without calling Begin, so the caller must have
			// begun it.
			var tex = IceCore.Assets.TouchTarget;
			
			float scale = 250 / (float)tex.Width;
			IceCore.Game.SpriteBatch.Draw(tex, Position * IceCore.Resolution.Scale,
				null,
				Team.Color * transparency * 0.80f,
				rotation,
				tex.Center(),
				scale * IceCore.Resolution.Scale,
				SpriteEffects.None,
				0.0f
				);
			
			// Draws a second copy 6 units lower at 0.5 opacity instead of 0.8.
			IceCore.Game.SpriteBatch.Draw(tex, (Position + new Vector2(0.0f, 6.0f)) * IceCore.Resolution.Scale,
				null,
				Team.Color * transparency * 0.50f,
				rotation,
				tex.Center(),
				scale * IceCore.Resolution.Scale,
				SpriteEffects.None,
				0.0f
				);
		}
	}
	
}
