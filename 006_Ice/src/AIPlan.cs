/*
 * Holds an AIPlan's mutable public fields, with no logic of its own.
 */
using Microsoft.Xna.Framework;

namespace Ice
{
	public class AIPlan
	{
		public Vector2 Target;
		public int Priority;
		public float Time;
		public AIPlanType Type;
		public float MoveElapsed;
		public Station Station;
	}
}
