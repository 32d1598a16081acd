/*
 * Abstract base for whatever drives a team, which subclasses supply through Update and save/load.
 * Capture, win and loss notifications do nothing unless overridden.
 */
using Microsoft.Xna.Framework;

namespace Ice
{
	public abstract partial class TeamController
	{
		public static readonly int MoveDistance = 1400;
		/// <summary>
		/// The squared form lets callers compare against squared distances.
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

		public virtual void YourBaseWasCaptured(Station station, Team enemy) { }

		public virtual void YouWon(float dt) { }

		public virtual void YouLost(float dt) { }

	}
}
