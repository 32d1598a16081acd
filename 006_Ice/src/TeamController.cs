using IceShared;
using Microsoft.Xna.Framework;

namespace Ice
{
	public abstract class TeamController
	{
		public static readonly int MoveDistance = 1400;
		/// <summary>
		/// Squared so the distance check avoids a square root; 1400 squared is 1,960,000.
		/// </summary>
		public static readonly int MoveDistanceSquared = MoveDistance * MoveDistance;

		public int ID = IceCore.Game.NextID();
		public Team Team;
		public bool Remove;

		public abstract TeamControllerSave MakeTeamControllerSave();

		public abstract void LoadSave(TeamControllerSave save);
		public abstract void LoadSaveLate(TeamControllerSave save, GameSaveProvider provider);

		public TeamController()
		{

		}
		public abstract void Update(float dt);

		protected void MoveTo(Vector2 pos)
		{
			// In simple mode every ship of the team is sent; otherwise only ships within 1400
			// units of the target.
			if (IceCore.Game.ControlMode == ControlMode.Simple)
			{
				for (int i = 0; i < IceCore.Game.Ships.Count; i++)
				{
					Ship ship = IceCore.Game.Ships[i];

					if (ship.Team == Team)
					{
						ship.TargetPosition = pos;
					}
				}
			}
			else
			{
				for (int i = 0; i < IceCore.Game.Ships.Count; i++)
				{
					Ship ship = IceCore.Game.Ships[i];

					if (ship.Team == Team)
					{
						if ((pos - ship.Position).LengthSquared() < MoveDistanceSquared)
						{
							ship.TargetPosition = pos;
						}
					}
				}
			}
		}

		public virtual void YourBaseWasCaptured(Station station, Team enemy) { }

		public virtual void YouWon(float dt) { }

		public virtual void YouLost(float dt) { }

	}
}
