/*
 * Two AI plan kinds, where Defend is zero and therefore the default value.
 */
namespace Ice
{
	public enum AIPlanType
	{
		Defend,
		Attack
	}
}
