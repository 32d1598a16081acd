/*
 * Top-level settings menu that lists the titles of the view model's Settings entries and opens the
 * tapped entry by calling its Go. Titles are copied into m_menu once in OnCreate, in Settings
 * order, so a row position indexes both m_menu and Settings. The adapter draws each title in the
 * visual style's text color over the style's main background.
 */
using Android.App;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Widget;
using Android.Views;
using System.Collections.Generic;


using MagnuM.Core.Drawing;




namespace MagnuM.UI.Droid
{
	[Activity(Label = "SettingsView", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class SettingsView : Views.BaseView<Core.ViewModels.SettingsViewModel>
	{
		ListView m_settingsListView;

		List<string> m_menu = new List<string>();
		public SettingsView()
		{
		}

		protected override void OnCreate (Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);

			var style = Cirrious.CrossCore.Mvx.Resolve<Core.Services.IVisualStyle>();
			ViewHelpers.SetBackgroundColor(this, style.MainBackgroundColor);
			this.SetContentView (Resource.Layout.SettingsView);

			m_settingsListView = FindViewById<ListView>(Resource.Id.settingsList);

			var paths = base.ViewModel.Settings;
			foreach (var path in paths)
			{
				m_menu.Add(path.Title);
			}

			m_settingsListView.DrawingCacheBackgroundColor = style.MainBackgroundColor.ToColor();
			m_settingsListView.SetBackgroundColor(style.MainBackgroundColor.ToColor());

			m_settingsListView.Adapter = new MainSettingsAdapter(this, style, m_menu);
			m_settingsListView.ItemClick += OnListItemClick;
		}

		public override void OnBackPressed()
		{
			// Back runs the log-out command instead of the base behavior, so the activity isn't
			// finished here.
			base.ViewModel.LogOutCommand.Execute();
		}

		protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			var path =  base.ViewModel.Settings[e.Position];
			path.Go();

		}

		public class MainSettingsAdapter : BaseAdapter<string>
		{
			private Activity m_context;
			private Core.Services.IVisualStyle m_visualStyle;
			private List<string> m_menu;

			public MainSettingsAdapter(Activity context, Core.Services.IVisualStyle visualStyle, List<string> menu)
			{
				m_context = context;
				m_visualStyle = visualStyle;
				m_menu = menu;
			}


			public override long GetItemId(int position)
			{
				return position;
			}

			/// <summary>
			/// The indexer returns an empty string; GetView reads the titles from m_menu instead.
			/// </summary>
			public override string this[int position]
			{
				get { return string.Empty; }
			}

			public override int Count
			{
				get { return m_menu.Count; }
			}

			public override View GetView(int position, View convertView, ViewGroup parent)
			{
				View view = convertView;
				// re-use an existing view, if one is available
				// otherwise create a new one
				if (view == null)
					view = m_context.LayoutInflater.Inflate(Android.Resource.Layout.SimpleListItem1, null);
				// Android's built-in SimpleListItem1 layout exposes its label as Text1.
				var t = view.FindViewById<TextView>(Android.Resource.Id.Text1);
				// The text color is reapplied on every bind, which also covers recycled views.
				t.SetTextColor(m_visualStyle.MainTextColor.ToColor());
				t.Text = m_menu[position];
				return view;
			}
		}
	}




}
