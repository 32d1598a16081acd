/*
 * Quarter-circle ease-in, 1 − √(1 − t²); t is clamped to [0,1] so the square root stays real.
 */
using System;

namespace BlueTween
{
	public class CircleEase : EasingFunctionBase
	{
		protected override float EaseInCore (float normalizedTime)
		{
	        normalizedTime = (float)Math.Max(0.0, Math.Min(1.0, normalizedTime));
	        return 1- (float)Math.Sqrt(1 - normalizedTime * normalizedTime);
		}
	}
}
