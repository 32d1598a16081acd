/*
 * Mutable value type that holds a float distance next to a Ship field.
 */
namespace Ice
{
	public struct MoveTargetSubscriber
	{
		public float Distance;
		public Ship Ship;
	}
}
