/*
 * Quintic ease-in, t⁵ (0.5 gives 0.03125), reached through one shared static Instance; changing
 * its EasingMode affects every caller.
 */
namespace BlueTween
{
	public class QuinticEase : EasingFunctionBase
	{
		public static QuinticEase Instance {get; private set;}

		private QuinticEase()
		{
		}

		static QuinticEase()
		{
			Instance = new QuinticEase ();
		}

		protected override float EaseInCore (float normalizedTime)
		{
			return normalizedTime * normalizedTime * normalizedTime * normalizedTime *  normalizedTime;
		}
	}
}
