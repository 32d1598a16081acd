/*
 * Pushes a ship away from its neighbours and out of the nearest station, adding every correction
 * to NextPosition while reading only current positions. The closest station is searched again
 * every 2 to 2.5 seconds, with a random reset so that ships spread their searches over time.
 */
using System;
using Microsoft.Xna.Framework;

namespace Ice
{
	/// <summary>
	/// Function: collission detection and collission response.
	/// </summary>
	public class ShipCollider
	{
		Ship ship;

		float closestElapsed;

		public ShipCollider(Ship ship)
		{
			this.ship = ship;
		}

		public void Initialize()
		{
			// Starting above 2 makes the first UpdateThreaded search at once, so ClosestStation is
			// set before UpdateCollisionStation reads it.
			closestElapsed = 200f;
		}

		public void Update(float dt)
		{
		}

		public void UpdateThreaded(float dt)
		{
			closestElapsed += dt;
			if (closestElapsed > 2f)
			{
				closestElapsed = IceCore.Random.NextFloat(-0.5f, 0f);
				FindClosestStation();
			}
			UpdateCollisions(dt);
		}

		private void UpdateCollisions(float dt)
		{
			var range = IceCore.Game.Sectors.GetSectorsAround(ship.Position, 1);
			range.EnumerateSectors((s) =>
			{
							if (s == null || s == this.ship)
								return;
							var v1 = this.ship.Position - s.Position;
							var l1sqrt = v1.LengthSquared();
							// Ships on the same point are skipped, because normalising needs a
							// non-zero length.
							if (l1sqrt <= 0f)
								return;
							if (l1sqrt < 22f * 22f)
							{
								var l1 = v1.Length();
								NormalizeVector(ref v1, l1);
								// The push grows with overlap: at 12 units apart and dt 0.016 the
								// ship moves (22 - 12) × 5 × 0.016 = 0.8 units.
								this.ship.NextPosition += v1 * (22f - l1) * 5f * dt;
							}
			});
			UpdateCollisionStation(dt);
		}

		private void UpdateCollisionStation(float dt)
		{
			Vector2 v1 = ship.Position - ship.ClosestStation.Position;
			var l1 = v1.LengthSquared();

			if (l1 < 80f * 80f)
			{
				var ool1 = v1.Length();
				NormalizeVector(ref v1, ool1);
				// Inside 80 units the ship is put straight back on the 80-unit circle, and the
				// perpendicular term then drifts it around the station at 80 units per second.
				ship.NextPosition += v1 * (80f - ool1);

				ship.NextPosition += new Vector2(v1.Y, -v1.X) * 80f * dt;
			}
		}

	    public static void NormalizeVector(ref Vector2 v, float length)
	    {
           var fInvLen = 1f / length;
            v.X *= fInvLen;
            v.Y *= fInvLen;
	    }

	    private void FindClosestStation()
		{
			var closestDist = -1f;
			for (var i = 0; i < IceCore.Game.Stations.End; i++)
			{
				var v = ship.Position - IceCore.Game.Stations[i].Position;
				var d = v.LengthSquared();
				if (closestDist < 0 || closestDist > d)
				{
					closestDist = d;
					ship.ClosestStation = IceCore.Game.Stations[i];
				}
			}
		}
	}

}
