/*
 * Base for MvvmCross view models: it logs its type on creation, offers a ViewModelChanged event,
 * and provides a log-out command that sends a LogOutPresentationHint to the presenter.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using MagnuM.Core.PresentationHints;

namespace MagnuM.Core.ViewModels
    {
	public class BaseViewModel : MvxViewModel
	{
		public event Action<BaseViewModel> ViewModelChanged = null;

		public BaseViewModel()
		{
			AppTrace.Trace("Creating ViewModel : {0}",this.GetType().Name);
		}

		public virtual void Dispose()
		{
			// Disposing only unsubscribes, which by default drops every ViewModelChanged handler.
			Unsubscribe ();
		}


		protected virtual void Subscribe()
		{
		}

		protected virtual void Unsubscribe()
		{
			ViewModelChanged = null;
		}

		protected void DoViewModelChanged()
		{
			// The handler is copied first, so an unsubscribe between the check and the call cannot
			// make it call null.
			var handler = ViewModelChanged;
			if (handler != null)
				handler (this);
		}


		public virtual IMvxCommand LogOutCommand
		{
			get{ return new MvxCommand (() => {
				ChangePresentation(new LogOutPresentationHint());
			});}
		}

		public void ReportError(string error)
		{
		}
	}
}
