/*
 * One-shot command that invokes its handler, if any, on its first update and then queues its own
 * removal. While it is pending it blocks later commands.
 */
using System;

namespace BlueTween
{
	public class CommandCall : ITweenCommand
	{
	    private Tween tween;
	    private Action handler;
	
	    public CommandCall (Tween tween, Action handler)
	    {
	        this.tween = tween;
	        this.handler = handler;
	    }
	
	    public void Update (TimeSpan dt)
	    {
	        if (handler != null)
	        {
	            handler();
	        }
	
			tween.RemoveCommand (this);
	    }

	    public bool BlocksQueue ()
	    {
	        return true;
	    }
	}
}
