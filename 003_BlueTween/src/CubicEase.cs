/*
 * Cubic ease-in, t³; for example, 0.5 gives 0.125.
 */
namespace BlueTween
{
	public class CubicEase : EasingFunctionBase
	{
		protected override float EaseInCore (float normalizedTime)
		{
	        return normalizedTime * normalizedTime * normalizedTime;
		}
	}
}
