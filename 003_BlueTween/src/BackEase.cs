/*
 * Eases in as t³ minus an overshoot term t·A·sin(πt), which dips below zero; negative Amplitude is
 * clamped to 0, giving plain cubic.
 */
using System;

namespace BlueTween
{
	public class BackEase : EasingFunctionBase
	{
	    public float Amplitude;
	
		protected override float EaseInCore (float normalizedTime)
		{
		    var amplitude = Math.Max(0f, Amplitude);
		    return (float)Math.Pow(normalizedTime, 3) - normalizedTime * amplitude * (float)Math.Sin(Math.PI * normalizedTime);
		}
	}
}
