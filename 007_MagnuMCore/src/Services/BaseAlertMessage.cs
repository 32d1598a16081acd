/*
 * Base for alerts that hide themselves after TimeToHide. Show stores the callback that AlertCentr
 * passes in and starts a cancellable delay. The timer is stopped and the callback runs when the
 * delay ends uncancelled or when Hide is called.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MagnuM.Core.Services
{
    public abstract class BaseAlertMessage : IAlertMessage
    {
        protected TimeSpan m_timeToHide;
		private CancellationTokenSource m_cancelationTokenSource;
		private Action<IAlertMessage> m_didHide;

        protected BaseAlertMessage()
        {
            
        }

        public TimeSpan TimeToHide
        {
            get
            {
                return m_timeToHide;
            }
            set
            {
                m_timeToHide = value;
            }
        }

        public int ShowAnimationDuration { get; set; }
        public int HideAnimationDuration { get; set; }

		public virtual void Show (Action<IAlertMessage> didHide)
		{
			m_didHide = didHide;
			StartTimer ();
		}

        public virtual void Hide(bool animated)
		{
			StopTimer ();
			if (m_didHide != null) {
				m_didHide(this);
			}
        }

		private async void StartTimer ()
		{
			if (m_cancelationTokenSource != null) {
				m_cancelationTokenSource.Cancel ();
			}
			var cancelationTokenSource = new CancellationTokenSource ();
			m_cancelationTokenSource = cancelationTokenSource;
			try 
			{
				// A zero TimeToHide, the default, hides at once, while -1 ms waits until Hide is
				// called. Other negative values make Task.Delay throw; the exception is caught and
				// the alert also hides at once. Cancellation also lands in the catch, but the
				// check below then skips hiding.
				await Task.Delay ((int)m_timeToHide.TotalMilliseconds, cancelationTokenSource.Token);
			}
			catch 
			{   
			}
			if (!cancelationTokenSource.IsCancellationRequested) {
				Hide (animated: true);
			}            
		}

		private void StopTimer ()
		{
			if (m_cancelationTokenSource != null) {
				m_cancelationTokenSource.Cancel ();
			}
			m_cancelationTokenSource = null;
		}
    }
}
