/*
 * Exponential ease-in, (e^(k·t) − 1)/(e^k − 1), which runs from 0 to 1; an Exponent near zero
 * falls back to linear t to avoid dividing by zero.
 */
using System;

namespace BlueTween
{
	public class ExponentialEase : EasingFunctionBase
	{
	    private const float DBL_EPSILON = 2.220446E-16f;
	    public float Exponent;
	
	    public static bool IsZero (float value)
	    {
	        return Math.Abs ((double)value) < 2.22044604925031E-15;
	    }

	    protected override float EaseInCore (float normalizedTime)
	    {
			var exponent = Exponent;
			if (IsZero(exponent)) 
			{
				return normalizedTime;
			}
	
			return ((float)Math.Exp(exponent * normalizedTime) - 1 ) / ((float)Math.Exp(exponent) - 1);
		}
	}
}
