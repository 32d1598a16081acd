/*
 * Difficulty levels that start at minus one, so Normal is the default zero.
 */
namespace Ice
{
	public enum DifficultyMode
	{
		Easy = -1,
		Normal, // 0
		Hard, // 1
		Pro, // 2
	}
}
