using System;
using System.Runtime.ExceptionServices;
namespace MagnuM.Core.Extensions
{
    /// <summary>
    /// Extensions that raise an event using
    /// the EventHandler generic delegate, doing nothing
    /// if the delegate is null
    /// </summary>
    public static class EventArgsExtensions
    {
        /// <summary>
        /// Raise the specified eventDelegate, sender and e.
        /// </summary>
        /// <param name="e"> The EventArgs instance.</param>
        /// <param name="eventDelegate">Event delegate is the name of the delegate inside
        /// the sender class</param>
        /// <param name="sender">Sender is the "this" of the class raising the event.</param>
        /// <typeparam name="TEventArgs">EventArgs Type.</typeparam>
		public static void Raise<TEventArgs>(
			this TEventArgs e
			, object sender
			, ref EventHandler<TEventArgs> eventDelegate) where TEventArgs : EventArgs
        {
            // We call a copy of eventDelegate in order to prevent race condition
			EventHandler<TEventArgs> copyOfEventDelegate = eventDelegate;
            // A null delegate means no subscribers, so nothing is raised.
            if (null != copyOfEventDelegate )
                copyOfEventDelegate.Invoke(sender, e);
		}
	}
}
