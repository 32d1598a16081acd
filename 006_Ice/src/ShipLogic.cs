/*
 * Decides where a ship moves, which enemy it aims at and how much damage it deals. UpdateThreaded
 * steers toward TargetPosition through NextPosition, picks move targets in Advanced control mode
 * and rescans for enemies, each on a randomised timer. Update plays a sound and damages the chosen
 * enemy, giving the team a point on a kill. Target choice reads the subscriptions and CountLeft
 * that Ship.PreUpdateLate updates, which limits how many ships head for each move target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Ice
{
	/// <summary>
	/// Function: Logic, ship behavior strategy math.
	/// </summary>
	public class ShipLogic
	{
		Ship ship;

		float enemyElapsed;
		float soundElapsed;

		public ShipLogic(Ship ship)
		{
			this.ship = ship;
		}

		public void Initialize()
		{
			// Both timers start high, so the first update picks a target and an enemy at once.
			targetElapsed = 999;
			enemyElapsed = 999;
		}

		public void UpdateThreaded(float dt)
		{
			// Rotation takes the angle set in the previous pass, so turning lags one update
			// behind.
			ship.Rotation = ship.TargetRotation;

			if (ship.TargetPosition != null)
			{
				var target = (Vector2)ship.TargetPosition;
				var diffVector = target - ship.Position;

				// Within 30 units the target counts as reached and is cleared, so steering toward
				// it stops.
				if (diffVector.LengthSquared() < 30f * 30f)
				{
					ship.TargetPosition = null;
				}
				else
				{
					var direction = diffVector;

					direction.Normalize();
					ship.NextPosition += direction * dt * ship.Team.SpeedEvaluated;
					ship.TargetRotation = direction.Angle();

				}
			}

			if (IceCore.Game.ControlMode == ControlMode.Advanced)
			{
				targetElapsed += dt;

				if (targetElapsed > 1f)
				{
					// The random negative reset spreads retargeting over 1 to 1.8 seconds per
					// ship.
					targetElapsed = IceCore.Random.NextFloat(-0.8f, 0f);
					UpdateTargetPositionAdvanced();
				}
			}

			enemyElapsed += dt;
			if (enemyElapsed > 0.4f)
			{
				enemyElapsed = IceCore.Random.NextFloat(-0.1f, 0f);
				ship.EnemyTarget = GetClosestEnemy();
			}

            // Do not shoot when there is no enemy
			if (ship.EnemyTarget != null)
            {
				var tg = ship.EnemyTarget;
			    if (tg.Dead)
			    {
			        ship.EnemyTarget = null;
			        return;
			    }

				var diffVector = tg.Position - ship.Position;
			    if (diffVector.LengthSquared() > 100f*100f)
			    {
			        // An enemy beyond 100 units is dropped, but the ship still turns toward it in
			        // this pass.
			        ship.EnemyTarget = null;
			    }
				ship.TargetRotation = diffVector.Angle();
            }
		}

		public void Update(float dt)
		{
			soundElapsed += dt;

			if (ship.EnemyTarget != null && soundElapsed > 1.5f)
			{
				soundElapsed = 0f;
				var snd = IceCore.Assets.DestroySounds[IceCore.Random.Next(IceCore.Assets.DestroySounds.Count)];
				IceCore.Game.SoundManager.PlaySound(snd, ship.Position, 1f, false);
			}

			if (ship.EnemyTarget != null)
			{
				var dam = ship.Team.DamageEvaluated;
				// Damage is scaled by dt to keep a fixed rate per second, and DoDamage returns
				// true only on the killing hit, so each kill scores once.
				var d = ship.EnemyTarget.DoDamage(ship, dam*dt);
				if (d)
				{
					ship.Team.Points++;
					if (ship.Team.PlayerControlled)
					{
						IceCore.SaveManager.ShipsDestroyed++;
					}
				}
			}
		}

		private KeyValuePair<float, MoveTarget>[] OrderMoveTargets()
		{
			KeyValuePair<float, MoveTarget>[] emtList = new KeyValuePair<float, MoveTarget>[ship.Team.MoveTargets.Count];

			for (var i = 0; i < emtList.Length; i++)
			{
				var emt = ship.Team.MoveTargets[i];
				emtList[i] = new KeyValuePair<float, MoveTarget>((ship.Position - emt.Position).LengthSquared(), emt);
			}

			// Bubble sort
			bool swapped;
			do
			{
				swapped = false;
				for (int i = 1; i < emtList.Length; i++)
				{
					// Sorts ascending by squared distance and keeps equal keys in their order; for
					// example, keys 9, 1, 4 become 1, 4, 9.
					if (emtList[i - 1].Key > emtList[i].Key)
					{
						swapped = true;

						var swap = emtList[i];
						emtList[i] = emtList[i - 1];
						emtList[i - 1] = swap;
					}
				}
			} while (swapped);

			return emtList;
		}

		/// <summary>
		/// Creates aggressive a new target position.
		/// </summary>
		private void UpdateTargetPositionAdvanced()
		{
			if (ship.Team.MoveTargets.Count <= 0)
				return;

			var orderedList = OrderMoveTargets();

			for (var i = 0; i < orderedList.Length; i++)
			{
				var emt = orderedList[i].Value;
				if (!emt.Alive || emt.Remove)
					continue;

				// CountLeft 0 still qualifies when this is the ship's own current target, because
				// its own subscription in PreUpdateLate already used that slot.
				if (emt.CountLeft > 0 || (emt.CountLeft == 0 && emt == ship.MoveTarget))
				{
					ship.MoveTarget = emt;
					ship.TargetPosition = emt.Position;
					return;
				}

				var dist = orderedList[i].Key;
				var shipCount = 0;
				// Counts the other subscribers closer than this ship; with CountMax 3 and two
				// closer ships, this ship takes the target.
				for (var v = 0; v < emt.Subscribers.End; v++)
				{
					var sub = emt.Subscribers[v];
					if (sub.Distance < dist && sub.Ship != ship)
						shipCount += 1;
				}

				if (shipCount < emt.CountMax)
				{
					ship.MoveTarget = emt;
					ship.TargetPosition = emt.Position;
					return;
				}
			}

			// If no target qualifies, the nearest one is used even when dead or removed; the list
			// cannot be empty because of the count check above.
			var defaultEmt = orderedList[0].Value;
			ship.MoveTarget = defaultEmt;
			ship.TargetPosition = defaultEmt.Position;
		}

        private float targetElapsed;

		/// <summary>
		/// Returns the closes enemy constrained by 100 unit distance, including stations.
		/// </summary>
		/// <returns>The closes enemy.</returns>
		private Entity GetClosestEnemy()
		{
			var min = -1f;
			Entity closest = null;

			var range = IceCore.Game.Sectors.GetSectorsAround(ship.Position, 1);
			range.EnumerateSectors((s) =>
			{
							if (s == null || s == this.ship)
								return;
							if (s.Team != this.ship.Team && !s.Dead)
							{
								var d = (this.ship.Position - s.Position).LengthSquared();
								if (d < 100f * 100f)
								{
									if (min < 0 || d < min)
									{
										min = d;
										closest = s;
									}
								}
							}
			});

			// Only the single closest station is checked, and it wins only when it is nearer than
			// every ship found.
			if (ship.ClosestStation != null && ship.ClosestStation.Team != ship.Team)
			{
				var d = (ship.Position - ship.ClosestStation.Position).LengthSquared();
				if (d < 100f * 100f)
				{
					if (min < 0 || d < min)
					{
						min = d;
						closest = ship.ClosestStation;
					}
				}

			}
			return closest;
		}
	}
}
