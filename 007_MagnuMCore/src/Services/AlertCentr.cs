/*
 * Shows alerts one at a time from a single static queue shared by every AlertCentr instance. Show
 * asks MessageFactory for a message and enqueues it. The next message is shown only after the
 * current one reports through its didHide callback, which clears it and starts the following one.
 * Hide and HideAll act on the alert currently shown, and HideAll also empties the queue.
 */
using System.Collections.Generic;

namespace MagnuM.Core.Services
{
    public class AlertCentr
    {
		#region Statics

		private static Queue<IAlertMessage> _queue = new Queue<IAlertMessage>();
		private static object _lockObject = new object();
		private static IAlertMessage _currentMessage;

		private static void PostMessage (IAlertMessage message)
		{
			lock (_lockObject) {
				_queue.Enqueue (message);
			}
			ShowNext ();
		}

		private static void ShowNext ()
		{
			IAlertMessage nextMessage = null;
			lock (_lockObject) {
				if (_currentMessage == null && _queue.Count > 0) {
					nextMessage = _queue.Dequeue ();
					_currentMessage = nextMessage;
				}
			}

			if (nextMessage != null) {
				nextMessage.Show (MessageDidHide);
			}
		}

		private static void MessageDidHide (IAlertMessage message)
		{
			lock (_lockObject) {
				// The identity check ignores a hide callback from a message that is no longer
				// current, so a repeated callback cannot end the next alert early.
				if (_currentMessage == message) {
					_currentMessage = null;
				}
			}
			ShowNext ();
		}

		public static void Hide(bool animated)
		{
			lock (_lockObject) {
				if (_currentMessage != null) {
					_currentMessage.Hide (animated);
				}
			}
		}

		public static void HideAll(bool animated)
		{
			lock (_lockObject) {
				_queue.Clear ();
			}
			Hide (animated);
		}

		#endregion

		public static AlertCentr Default { get; set; }

		public IAlertMessageFactory MessageFactory { get; set; }

		public void Show (string title)
		{
			this.Show (title, null);
		}

		public void Show (string title, object param)
		{
			var alertMessage = MessageFactory.CreateMessage (title, param);
			AlertCentr.PostMessage (alertMessage);
		}
    }
}
