/*
 * Repeating command that calls its handler whenever accumulated time exceeds interval. It never
 * removes itself and does not block, so it runs until the tween is stopped.
 */
using System;

namespace BlueTween
{
	public class CommandCallPeriodically  : ITweenCommand
	{
	    private Tween tween;
	    private Action handler;
	    private TimeSpan interval;
	    private TimeSpan elapsedTime;
	
	    public CommandCallPeriodically(Tween tween, Action handler, TimeSpan interval)
	    {
	        this.tween = tween;
	        this.handler = handler;
	        this.interval = interval;
	    }
	
	    public void Update (TimeSpan dt)
	    {
	        elapsedTime += dt;
	        if (elapsedTime > interval) 
	        {
	            // Resetting to zero drops any overshoot; with a 100 ms interval and 30 ms frames,
	            // calls come every 120 ms.
	            elapsedTime = TimeSpan.Zero;
	            handler();
	        }
	    }
	
	    public bool BlocksQueue ()
	    {
	        return false;
	    }
	}
}
