/*
 * Bounce ease-in that splits time into segments whose lengths grow by the factor Bounciness. Each
 * segment draws an arch, and the arch heights rise until the last one peaks at 1.
 */
using System;

namespace BlueTween
{
	public class BounceEase : EasingFunctionBase
	{
	    private const float DBL_EPSILON = 2.220446E-16f;
	    public int Bounces;
	    public float Bounciness;
	
	    public static bool IsOne(float value)
	    {
	        return Math.Abs(value - 1.0f) < 2.220446E-15f;
	    }
	
	    protected override float EaseInCore(float normalizedTime)
	    {
	        var bounces = Math.Max(0, Bounces);
	        var bounciness = Bounciness;
	
	        // Values at or below 1 are replaced with 1.001, because at exactly 1 num2 would be
	        // zero and divide num3.
	        if (bounciness < 1 || IsOne(bounciness))
	        {
	            bounciness = 1.001f;
	        }
	
	        var num1 = (float)Math.Pow(bounciness, bounces);
	        var num2 = 1 - bounciness;
	        // num3 is the series 1 + b + … + b^(bounces−1) plus half of b^bounces, which is the
	        // whole span in bounce units; num4 scales t into it.
	        var num3 = (1 - num1) / num2 + num1 * 0.5f;
	        var num4 = normalizedTime * num3;
	        // num5 inverts that partial sum to find which segment t falls in; num6 is its index,
	        // and num8 and num9 are its start and end in normalized time.
	        var num5 = (float)Math.Log(-num4 * (1 - bounciness) + 1, bounciness);
	        var num6 = (float)Math.Floor(num5);
	        var num7 = num6 + 1;
	        var num8 = (1 - (float)Math.Pow(bounciness, num6)) / (num2 * num3);
	        var num9 = (1 - (float)Math.Pow(bounciness, num7)) / (num2 * num3);
	        var num10 = (num8 + num9) * 0.5f;
	        var num11 = normalizedTime - num10;
	        var num12 = num10 - num8;
	        var num13 = (float)Math.Pow(1d / bounciness, bounces - num6);
	
	        // A parabola that is zero at the segment ends and peaks at the midpoint with height
	        // (1/b)^(bounces − index). The last segment's midpoint is t = 1, so 1 is returned
	        // there.
	        return -num13 / (num12 * num12) * (num11 - num12) * (num11 + num12);
	    }
	}
}
