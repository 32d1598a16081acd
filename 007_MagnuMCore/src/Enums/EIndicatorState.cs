/*
 * Indicator states numbered implicitly: NotActive is 0, Active 1 and Hidden 2.
 */
namespace MagnuM.Core.Enums
{
	public enum EIndicatorState
	{
		NotActive = 0,
		Active,
		Hidden
	}
}
