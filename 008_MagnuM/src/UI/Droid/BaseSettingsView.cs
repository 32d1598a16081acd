/*
 * Shared base for settings activities that runs the base view setup in OnCreate and then locks the
 * activity to portrait orientation.
 */
using Android.App;
using MagnuM.UI.Droid.Views;
using MagnuM.Core.ViewModels;

namespace MagnuM.UI.Droid
{
	[Activity(Label = "BaseSettingsView")]
	public class BaseSettingsView<TViewModel> : BaseView<TViewModel> where TViewModel : BaseViewModel
	{
		public BaseSettingsView()
		{
		}

		protected override void OnCreate(Android.OS.Bundle bundle)
		{
			base.OnCreate(bundle);

			this.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
		}
	}
}
