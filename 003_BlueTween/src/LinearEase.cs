/*
 * Identity easing shared through one static Instance; with linear t, every EasingMode returns t
 * unchanged.
 */
namespace BlueTween
{
	public sealed class LinearEase : EasingFunctionBase
	{
		public static LinearEase Instance {get; private set;}
	
		private LinearEase() {}

		static LinearEase()
		{
			Instance = new LinearEase ();
		}

		protected override float EaseInCore (float time)
		{
			return time;
		}
	}
}
