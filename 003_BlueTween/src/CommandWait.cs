/*
 * Blocking delay that stops later commands from updating while it is pending. Once accumulated
 * time strictly exceeds waitTime it queues its own removal, and the commands after it run from the
 * next tween update.
 */
using System;

namespace BlueTween
{
	public class CommandWait : ITweenCommand
	{
	    private Tween tween;
	    private TimeSpan elapsedTime;
	    private TimeSpan waitTime;
	
	    public CommandWait (Tween tween, TimeSpan waitTime)
	    {
	        this.tween = tween;
	        this.elapsedTime = TimeSpan.Zero;
	        this.waitTime = waitTime;
	    }
	
	    public void Update (TimeSpan dt)
	    {
	        elapsedTime += dt;
	        if (elapsedTime.CompareTo(waitTime) > 0)
	        {
	            tween.RemoveCommand(this);
	        }
	    }
	
	    public bool BlocksQueue ()
	    {
	        return true;
	    }
	}
}
