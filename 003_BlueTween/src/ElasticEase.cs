/*
 * Elastic ease-in: a sine wave with Oscillations extra cycles whose amplitude grows from 0 to 1
 * under an exponential envelope set by Springiness; negative settings are clamped to 0.
 */
using System;

namespace BlueTween
{
	public class ElasticEase : EasingFunctionBase
	{
	    private const float DBL_EPSILON = 2.220446E-16f;
	    public int Oscillations;
	    public float Springiness;
	
	    public static bool IsZero (float value)
	    {
	        return Math.Abs ((double)value) < 2.22044604925031E-15;
	    }
	
	    protected override float EaseInCore(float normalizedTime)
	    {
	        var num1 = (float)Math.Max(0.0, Oscillations);
	        var num2 = (float)Math.Max(0.0, Springiness);
	        float num3;
	
	        if (IsZero(num2)) 
	        {
	            num3 = normalizedTime;
	        }
	        else
	        {
	            // The envelope (e^(s·t) − 1)/(e^s − 1) runs from 0 to 1; near-zero springiness
	            // uses linear t instead, because the denominator would be zero.
	            num3 = (float)(Math.Exp(num2 * normalizedTime) - 1) / (float)(Math.Exp(num2) - 1);
	        }
	
	        // The phase reaches 2π·n + π/2 at t = 1, where sin is 1, so the curve ends at 1.
	        return num3 * (float)Math.Sin((2 * Math.PI * num1 + Math.PI / 2) * normalizedTime);
	    }
	}
}
