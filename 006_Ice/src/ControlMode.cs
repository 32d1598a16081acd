/*
 * Two control modes, where Simple is zero and therefore the default value.
 */
namespace Ice
{
	public enum ControlMode
	{
		Simple,
		Advanced
	}
}
