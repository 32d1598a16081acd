/*
 * Three resolution modes numbered zero to two, with Tiny as the default value.
 */
namespace Ice
{
	public enum ResolutionMode
	{
		Tiny,
		Tablet,
		Desktop
	}
}
