/*
 * Shows app-wide settings as a two-row list of labelled checkboxes, auto connect and saving
 * passwords, bound straight to AppSettingsViewModel. The activity resolves the visual style from
 * the MvvmCross container, applies its background and inflates the layout. It then hands the view
 * model to AppOptionsAdapter, whose checkbox handlers write each toggle back to the view model.
 */
using Android.App;
using Android.Widget;
using Android.Views;

using MagnuM.Core.ViewModels;
using static MagnuM.Core.Resources;

using MagnuM.Core.Drawing;
using MagnuM.Core.Helpers;
using System.ComponentModel;
using MagnuM.Core.Services;

namespace MagnuM.UI.Droid
{
	[Activity(Label = "AppSettings")]
	public class AppSettingsView : BaseSettingsView<AppSettingsViewModel>
	{
		ListView m_settingsListView;
		public AppSettingsView()
		{
		}

		protected override void OnCreate (Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);

			var style = Cirrious.CrossCore.Mvx.Resolve<MagnuM.Core.Services.IVisualStyle>();
			ViewHelpers.SetBackgroundColor(this, style.MainBackgroundColor);

			this.SetContentView (Resource.Layout.AppSettings);

			m_settingsListView = FindViewById<ListView>(Resource.Id.ListView_AutoSettingsList);
			m_settingsListView.Adapter = new AppOptionsAdapter(this, Resource.Layout.AppSettings_Item, ViewModel, style);

			// The handler is attached first, then invoked once with a null event so it sees the
			// current state without waiting for a property change.
			Subscribe();

			OnViewModelChanged(ViewModel, null);
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed();
		}

		protected override void Subscribe()
		{
			ViewModel.PropertyChanged += OnViewModelChanged;
		}

		protected override void Unsubscribe()
		{
			ViewModel.PropertyChanged -= OnViewModelChanged;
		}

		protected void OnViewModelChanged(object sender, PropertyChangedEventArgs e)
		{
		}

		protected override void OnStop()
		{
			base.OnStop();
		}
	}

	/// <summary>
	/// Fixed adapter for two rows whose items carry no data, so the indexer returns -1 and a row is
	/// identified by its position alone.
	/// </summary>
	public class AppOptionsAdapter : BaseAdapter<int>
	{
		int m_resourceId;
		Android.Content.Context m_context;
		AppSettingsViewModel m_vm;
		public AppOptionsAdapter(Android.Content.Context context, int textViewResourceId, AppSettingsViewModel vm, Core.Services.IVisualStyle visualStyle)
		{
			m_resourceId = textViewResourceId;
			m_vm = vm;
			m_context = context;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			LayoutInflater inflater = LayoutInflater.From(m_context);
			var view = inflater.Inflate(m_resourceId, null);


			var text = view.FindViewById<TextView>(Resource.Id.AppSettingsItem_Text);
			var cb = view.FindViewById<CheckBox>(Resource.Id.AppSettingsItem_CheckBox);

			// Position 0 is auto connect and position 1 is save passwords; a Count of 2 keeps the
			// list from asking for any other position.
			if (position == 0)
			{
				text.Text = MagnuM.Core.Resources.Default.GetText("Auto connect");
				cb.Checked = m_vm.AutoConnect;
				// Checked is set before the handler is attached, so filling the box does not write
				// the same value back to the view model.
				cb.CheckedChange += (object sender, CompoundButton.CheckedChangeEventArgs e) => {m_vm.AutoConnect = e.IsChecked; };
			}
			else if (position == 1)
			{
				text.Text = MagnuM.Core.Resources.Default.GetText("Save passwords");
				cb.Checked = m_vm.SavePasswords;
				cb.CheckedChange += (object sender, CompoundButton.CheckedChangeEventArgs e) => {m_vm.SavePasswords = e.IsChecked; };
			}
				
			return view;
		}

		public override int Count
		{
			get { return 2; }
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override int this[int index]
		{
			get { return -1; }
		}
	}
}
