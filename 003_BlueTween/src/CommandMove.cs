/*
 * Animates a float from startValue to finalValue over durationTime and passes the eased value to
 * the handler on every update. It runs alongside other commands because it does not block, and it
 * removes itself once elapsed time passes the duration.
 */
using System;

namespace BlueTween
{
	public class CommandMove : ITweenCommand
	{
	    private Tween tween;
	    private float finalValue;
	    private float startValue;
	    private float differenceValue;
	    private TimeSpan durationTime;
	    private TimeSpan elapsedTime;
	    private Action<float> handler;
	    private EasingFunctionBase easingFunction;
	
	    public CommandMove(Tween tween, Action<float> handler, float startValue, float finalValue, TimeSpan durationTime, EasingFunctionBase easingFunction)
	    {
	        this.tween = tween;
	        this.finalValue = finalValue;
	        this.startValue = startValue;
	        this.differenceValue = finalValue - startValue;
	        this.durationTime = durationTime;
	        this.handler = handler;
	        this.easingFunction = easingFunction;
	    }
	
	    public void Update(TimeSpan dt)
	    {
	        elapsedTime += dt;
	        // Progress is a fraction of the duration, clamped to [0,1]; 250 ms of 1000 ms gives
	        // 0.25. With a zero duration, any positive elapsed time divides to infinity, which
	        // clamps to 1.
	        float normalizedTime = (float)(elapsedTime.TotalMilliseconds / durationTime.TotalMilliseconds);
	        if (normalizedTime < 0.0f)
	        {
	            normalizedTime = 0.0f;
	        }
	        else if (normalizedTime > 1)
	        {
	            normalizedTime = 1;
	        }
	            
	        float ease = (float)easingFunction.Ease(normalizedTime);
	        // The eased fraction scales the span: start 10, final 30 and ease 0.25 give 15. Back
	        // or Elastic curves can push ease outside [0,1].
	        float value = startValue + (ease * differenceValue);
	        handler(value);
	            
	        // Removal comes only in a frame where elapsed strictly exceeds duration, and t is
	        // clamped to 1 by then, so the handler has just received finalValue.
	        if (elapsedTime.CompareTo(durationTime) > 0)
	        {
	            tween.RemoveCommand(this);
	        }
	    }
	
	    public bool BlocksQueue()
	    {
	        return false;
	    }
	}
}
