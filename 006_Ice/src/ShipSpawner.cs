/*
 * Spawns ships for one station on a timer, but only while the station's ChildShipCount is below
 * the spawn limit for the world size. The interval comes from the station's health through
 * spawnSpeedCurve. The elapsed time is saved and restored, so a loaded game resumes the same
 * countdown.
 */
using System;
using Microsoft.Xna.Framework;

namespace Ice
{
	public class ShipSpawner
	{
        // Constants are great
	    const float spawnSpeedMulEasy = 1.15f;

        // Hard to balance easy AI, sry
	    static readonly Curve spawnSpeedCurve = new Curve()
	    {
		    PostLoop = CurveLoopType.Constant, 
		    PreLoop = CurveLoopType.Constant
	    };

        /// <summary>
        /// The interval runs from 1 second at zero health to 0.6 at Station.MaxHealth and stays
        /// constant outside that range; half health gives 0.8, or 0.92 for a non-player team on
        /// Easy.
        /// </summary>
        static ShipSpawner()
        {
            spawnSpeedCurve.Keys.Add(new CurveKey(0f, 1f));
            spawnSpeedCurve.Keys.Add(new CurveKey(Station.MaxHealth, 0.6f));
        }

		Station station;

		float elapsed;

		public ShipSpawner(Station station)
		{
			this.station = station;
		}

		public ShipSpawnerSave MakeShipSpawnerSave()
		{
			var rv = new ShipSpawnerSave()
			{
				Elapsed = elapsed
			};

			return rv;
		}

		public void LoadSave(ShipSpawnerSave save)
		{
			elapsed = save.Elapsed;
		}

		public void Update(float dt)
		{
			var shipCount = Balance.SpawnLimit[IceCore.Game.WorldSize];

			#region evaluate spawn speed

		    var spwnSpd = spawnSpeedCurve.Evaluate(station.Health);

            if (!station.Team.PlayerControlled && IceCore.Game.DifficultyMode == DifficultyMode.Easy)
		    {
		        spwnSpd *= spawnSpeedMulEasy;
		    }
			#endregion

			if (station.ChildShipCount < shipCount)
			{
				// The timer does not advance while the station is at the limit, and it resets to
				// zero after each spawn.
				elapsed += dt;
				if (elapsed > spwnSpd)
				{
					elapsed = 0;
					SpawnShip();
				}
			}
		}

		private void SpawnShip()
		{
			var pos = Vector2.Zero;
            var forward = Vector2.Zero;
			
			bool valid = false;
			while (!valid)
			{
                forward = IceCore.Random.NextVector2();

				const float distFromStationMax = 140f;
				var distFromStation = forward * distFromStationMax;
				distFromStation += station.Position;

			    pos = distFromStation;

				valid = true;
			}

			var ship = IceGame.ShipPool.Get();
			// Team must be set before Initialize, which reads the team's health, and
			// InitializeGenerate resets the pooled state first.
			ship.Team = station.Team;
			ship.Position = pos;
			ship.TargetRotation = forward.Angle();

			ship.MotherStation = station;

			ship.InitializeGenerate();
			ship.Initialize();

			IceCore.Game.Ships.Add(ship);
		}
	}
}
