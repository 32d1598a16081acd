/*
 * Holds an ordered queue of commands appended by To, Call, CallPeriodically and Wait; Start
 * registers the tween with the manager set by Initialize. Each update runs commands in order until
 * a blocking one is reached, and the first command runs even when it blocks. Commands remove
 * themselves through deferred removal. Once none remain, the tween asks its manager to drop it,
 * and the manager then clears it.
 */
using System;
using System.Collections.Generic;

namespace BlueTween
{
    public class Tween
    {
        List<ITweenCommand> tweenCommands = new List<ITweenCommand> (5);
        List<ITweenCommand> commandsToRemove = new List<ITweenCommand> (3);
        TweenManager tweenManager;

        internal Tween ()
        {
        }

		internal void Initialize(TweenManager tweenManager)
		{
			this.tweenManager = tweenManager;
		}
		
		/// <summary>
		/// Removal is deferred so that commands can remove themselves without changing the list
		/// during the loop.
		/// </summary>
		internal void RemoveCommand(ITweenCommand command)
		{
			commandsToRemove.Add(command);								
		}
		
        internal void Update (TimeSpan dt)
        {
			var blocked = false;
			var firstCommand = true;
			for (int i = 0; i < tweenCommands.Count; i++)
			{
				var command = tweenCommands[i];
				if (command.BlocksQueue())
				{
					blocked = true;
				}
				// A blocking command runs only once it is at the front. For [Move, Wait, Move2],
				// only Move updates until it is removed, then Wait runs alone, then Move2.
				if (!blocked || firstCommand)
				{				
					command.Update(dt);
				}
				firstCommand = false;
            }
            // Removals are applied after the loop so indices stay valid while commands queue
            // themselves; the queue shifts forward on the next update.
            foreach (var command in commandsToRemove)
            {
                tweenCommands.Remove (command);
            }
            commandsToRemove.Clear ();
            // An empty queue unregisters the tween, including on the first update if no commands
            // were ever added.
            if (tweenCommands.Count == 0)
            {
                tweenManager.RemoveTween (this);
            }
        }

        /// <summary>
        /// Start only adds this tween to the manager's list; commands can be appended before or
        /// after it.
        /// </summary>
        public void Start ()
        {
            tweenManager.AddTween (this);
        }

        /// <summary>
        /// Stop queues removal in the manager, which afterwards clears all commands, so a stopped
        /// tween holds no commands.
        /// </summary>
        public void Stop ()
        {
            tweenManager.RemoveTween (this);
        }

        internal void Clear ()
        {
            tweenCommands.Clear ();
            commandsToRemove.Clear ();
        }

        /// <summary>
        /// Each builder appends one command to the end of the queue, so the order of calls defines
        /// the sequence.
        /// </summary>
        public void To(Action<float> handler, float startValue, float finalValue, TimeSpan durationTime, EasingFunctionBase easingFunction)
        {
            var command = new CommandMove(this, handler, startValue, finalValue, durationTime, easingFunction);
            tweenCommands.Add(command);
        }
		
        public void Call (Action eventHandler)
        {
            var command = new CommandCall (this, eventHandler);
            tweenCommands.Add (command);
        }

        public void CallPeriodically (Action eventHandler, TimeSpan interval)
        {
            var command = new CommandCallPeriodically (this, eventHandler, interval);
            tweenCommands.Add (command);
        }
		
        public void Wait (TimeSpan time)
        {
            var command = new CommandWait (this, time);
            tweenCommands.Add (command);
        }

    }
}
