/*
 * Sine ease-in, 1 − sin(π/2·(1 − t)), which is 0 at t = 0 and 1 at t = 1, reached through one
 * shared static Instance.
 */
using System;

namespace BlueTween
{
	public sealed class SineEase : EasingFunctionBase
	{
		public static SineEase Instance {get; private set;}
	
		private SineEase() {}

		static SineEase()
		{
			Instance = new SineEase ();
		}

		protected override float EaseInCore (float normalizedTime)
		{
	        return 1 - (float)Math.Sin(Math.PI / 2 * (1 - normalizedTime));
		}
	}
}
