/*
 * Ease-in t^Power with negative Power clamped to 0; Power 2 gives 0.25 at t = 0.5.
 */
using System;

namespace BlueTween
{
	public class PowerEase : EasingFunctionBase
	{
	    public float Power;
	
	    protected override float EaseInCore(float normalizedTime)
	    {
	        var power = (float)Math.Max(0.0, Power);
	        return (float)Math.Pow(normalizedTime, power);
	    }
	}
}
