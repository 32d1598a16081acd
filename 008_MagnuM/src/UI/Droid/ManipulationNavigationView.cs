/*
 * Tab activity with four tabs, Manipulation, Map, History and Settings, each hosting the view for
 * one child view model of ManipulationNavigationViewModel. It saves user data on creation, opens
 * on the view model's StartTabIndex and ignores the back button.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Util;
using Android.Graphics;
using MagnuM.Core.ViewModels;
using MagnuM.Core.Drawing;
using MagnuM.Core.Services;
using MagnuM.UI.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Droid.Views;

namespace MagnuM.UI.Droid
{
	[Activity(Label = "ManipulationNavigationView")]
	public class ManipulationNavigationView : BaseTabView<ManipulationNavigationViewModel>
	{

		public ManipulationNavigationView()
		{}
		 
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.ManipulationNavigationView);
			this.RequestedOrientation = ScreenOrientation.Portrait;

			IVisualStyle visualStyle = Cirrious.CrossCore.Mvx.Resolve<IVisualStyle>();
			TabHost.SetBackgroundColor (visualStyle.MainBackgroundColor.ToColor ());

			Cirrious.CrossCore.Mvx.Resolve<IUserData>().Save();

			AddTab("Manipulation", this.ViewModel.Manipulation, visualStyle);
			AddTab("Map", this.ViewModel.Map, visualStyle);
			AddTab("History", this.ViewModel.Histoty, visualStyle);
			AddTab("Settings", this.ViewModel.Settings, visualStyle);

			this.TabHost.CurrentTab = this.ViewModel.StartTabIndex;
		}

		/// <summary>
		/// The key serves as the tab tag, the lowercased icon file name and the text lookup key, so
		/// Map loads NavigationTabBar/map.png and the text for Map. The icon is scaled by screen
		/// density: a 32 by 32 bitmap at density 2 becomes 64 by 64, and the int cast drops any
		/// fraction.
		/// </summary>
		private void AddTab(string textKey, IMvxViewModel vm, IVisualStyle visualStyle)
		{
			Android.Widget.TabHost.TabSpec spec = this.TabHost.NewTabSpec(textKey);
			
			Android.Graphics.Bitmap bitmap = MagnuM.Core.Resources_Extensions.GetBitmap(MagnuM.Core.Resources.Default, string.Format("NavigationTabBar/{0}.png", textKey.ToLower()));

			float density = this.Density;
			bitmap = Bitmap.CreateScaledBitmap(bitmap, (int)(bitmap.Width * density), (int)(bitmap.Height * density), false);
			Android.Graphics.Drawables.BitmapDrawable drawable = new Android.Graphics.Drawables.BitmapDrawable(bitmap);

			spec.SetIndicator(MagnuM.Core.Resources.Default.GetText(textKey), drawable);
			spec.SetContent(this.CreateIntentFor(vm));
			this.TabHost.AddTab(spec);

		}

		public override void OnBackPressed ()
		{
			//disable
		}
	}
}
