/*
 * Quadratic ease-in, t², reached only through one static Instance, so its public EasingMode field
 * is shared by every caller.
 */
namespace BlueTween
{
	public class QuadraticEase : EasingFunctionBase
	{
		public static QuadraticEase Instance {get; private set;}

		private QuadraticEase()
		{
		}

		static QuadraticEase()
		{
			Instance = new QuadraticEase ();
		}

		protected override float EaseInCore (float normalizedTime)
		{
	        return normalizedTime * normalizedTime;
		}
	}
}
