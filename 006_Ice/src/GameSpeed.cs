/*
 * Two speed settings with explicit values one and three rather than zero-based numbering.
 */
namespace Ice
{
	public enum GameSpeed
	{
		Normal = 1,
		Fast = 3
	}
}
