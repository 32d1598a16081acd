/*
 * Quartic ease-in, t⁴ (0.5 gives 0.0625), reached only through the static Instance, whose
 * EasingMode field all callers share.
 */
namespace BlueTween
{
	public class QuarticEase : EasingFunctionBase
	{
	    public static QuarticEase Instance {get; private set;}
	
	    private QuarticEase() {}

		static QuarticEase()
		{
			Instance = new QuarticEase ();
		}

	    protected override float EaseInCore(float normalizedTime)
	    {
	        return normalizedTime * normalizedTime * normalizedTime * normalizedTime;
	    }
	}
}
