/*
 * Android view presenter that passes requests, intents and closes straight to the MvvmCross base
 * and handles presentation hints itself. It starts or stops the connection animation on the
 * current or remembered CarsView. It sends value and confirmation requests to the current
 * activity's dialog shower. On logout it drops the car connection and closes the visible view
 * model. A CarsView is remembered when a string value request is shown, so later animation hints
 * still reach it when another activity is on top.
 */
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.Attributes;
using Cirrious.MvvmCross.Binding.Bindings;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using MagnuM.Core;
using MagnuM.Core.PresentationHints;
using MagnuM.Core.Services;
using MagnuM.Core.Objects;

namespace MagnuM.UI.Droid
{
	public class MagnuMPresenter : MvxAndroidViewPresenter
	{
		private CarsView _carsView;

		public MagnuMPresenter()
		{
		}

		public override void Show(MvxViewModelRequest request)
		{
			base.Show(request);
		}

		protected override void Show(Intent intent)
		{
			base.Show(intent);
		}

		protected override Intent CreateIntentForRequest(MvxViewModelRequest request)
		{
			return base.CreateIntentForRequest(request);
		}

		public override void Close(IMvxViewModel viewModel)
		{
			base.Close(viewModel);
		}

		public override void ChangePresentation(MvxPresentationHint hint)
		{
			if (hint is ShowWaitingAnimationPresentationHint)
	        {
				// When the current activity is not a CarsView, this falls back to the view
				// remembered at the last string value request. If neither exists, the hint does
				// nothing.
				var activity = (Activity as CarsView) ?? _carsView;
				if (activity != null)
				{
					activity.StartConnectionAnimation();
				}
	        }
	        else if (hint is CloseWaitingAnimationPresentationHint)
			{
				var activity = (Activity as CarsView) ?? _carsView;
				if (activity != null)
				{
					activity.StopConnectionAnimation();
				}
			}
			else if (hint is RequestValuePresentationHint<string>)
			{
				var request = (hint as RequestValuePresentationHint<string>);
				this._carsView = (Activity as CarsView);
				var builder = (Activity as IDialogShowerActivity);
				builder.ShowDialog(request);
			}
			else if (hint is RequestConfirmationPresentationHint)
			{
				var request = (hint as RequestConfirmationPresentationHint);
				var builder = (Activity as IDialogShowerActivity);
				builder.ShowDialog(request);
			}
			
			// This check stands apart from the chain above and returns early, so logout hints
			// never reach the base presenter. If the activity matches both types, Close runs
			// twice.
			if (hint is LogOutPresentationHint)
			{
				Mvx.Resolve<ICarManager>().RemoveCarAndDisconnect();
				var tabActivity = (Activity as MvxTabActivity);
				if (tabActivity != null)
				{
					this.Close(tabActivity.ViewModel);
				}
				var activity = (Activity as MvxActivity);
				if (activity != null)
				{
					this.Close(activity.ViewModel);
				}
				return;
			}
			base.ChangePresentation(hint);
		}
	}
}
