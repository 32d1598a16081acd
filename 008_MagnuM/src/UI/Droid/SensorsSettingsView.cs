/*
 * Sensor settings screen that lists, for each sensor, a header row and one row per sensor zone,
 * each with an enable checkbox and a sensitivity percentage. SensorsAdapter flattens per-sensor
 * SensorArrayAdapter sections into one list by walking the sections and subtracting each section's
 * size from the position. SensorArrayAdapter reads and writes zone flags and sensitivities on the
 * helper's Sensor. It edits a sensitivity through a seek-bar popover shown over the main_list
 * layout. DoValueChanged(true) is raised on the sensor when a zone is enabled or disabled and when
 * the popover closes.
 */
using Android.App;
using Android.Widget;
using Android.Views;
using System.Collections.Generic;
using System.Linq;

using MagnuM.Core.ViewModels;
using static MagnuM.Core.Resources;

using MagnuM.Core.Drawing;
using MagnuM.Core.Helpers;
using System.ComponentModel;
using MagnuM.Core.Services;

namespace MagnuM.UI.Droid
{
	[Activity(Label = "SensorsSettings")]
	public class SensorsSettingsView : BaseSettingsView<SensorsSettingsViewModel>
	{
		ListView m_settingsListView;
		public SensorsSettingsView()
		{
		}

		protected override void OnCreate (Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);

			var style = Cirrious.CrossCore.Mvx.Resolve<MagnuM.Core.Services.IVisualStyle>();
			ViewHelpers.SetBackgroundColor(this, style.MainBackgroundColor);

			this.SetContentView (Resource.Layout.SensorsSettings);

			m_settingsListView = FindViewById<ListView>(Resource.Id.ListView_AutoSettingsList);
			// This RelativeLayout is the container that each sensitivity popover is shown in.
			var main = FindViewById<RelativeLayout>(Resource.Id.main_list);
			m_settingsListView.Adapter = new SensorsAdapter(this,ViewModel, style, main );

			Subscribe();

			// Invoked once with a null event after subscribing, so the handler sees the initial
			// state.
			OnViewModelChanged(ViewModel, null);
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
	/// Row adapter for one sensor's zones; each position indexes helper.Zones, which is also the
	/// ArrayAdapter's backing list.
	/// </summary>
	public class SensorArrayAdapter : ArrayAdapter<Core.Enums.ECarSensorZone>, IPopoverViewDelegate
	{
		int m_resourceId;
		Android.Content.Context m_context;
		SensorsSettingsViewModel.SensorHelper m_helper;
		Core.Services.IVisualStyle m_visualStyle;
		ViewGroup m_parent;

		public SensorArrayAdapter(Android.Content.Context context, int textViewResourceId, SensorsSettingsViewModel.SensorHelper helper, Core.Services.IVisualStyle visualStyle, ViewGroup parent) : base(context, textViewResourceId, helper.Zones)
		{
			m_resourceId = textViewResourceId;
			m_context = context;
			m_helper = helper;
			m_visualStyle = visualStyle;
			m_parent = parent;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		/// <summary>
		/// Only the Main and Warning zones have a disable flag; any other zone changes nothing but
		/// still raises DoValueChanged(true).
		/// </summary>
		void SetDisable(int position, bool value)
		{
			var zone = m_helper.Zones[position];

			if (zone == Core.Enums.ECarSensorZone.Main)
			{
				m_helper.Sensor.DisableMainZone = value;
			}
			else if (zone == Core.Enums.ECarSensorZone.Warning)
			{
				m_helper.Sensor.DisableWarningZone = value;
			}
			m_helper.Sensor.DoValueChanged(true);
		}

		/// <summary>
		/// Warning reads its own flag; every other zone, including WithTheEngineRunning, follows
		/// the main zone's flag.
		/// </summary>
		bool GetDisable(int position)
		{
			var zone = m_helper.Zones[position];
			bool isDisabled = false;
			if (zone == Core.Enums.ECarSensorZone.Warning)
			{
				isDisabled = m_helper.Sensor.DisableWarningZone;
			}
			else
			{
				isDisabled = m_helper.Sensor.DisableMainZone;
			}

			return isDisabled;
		}

		/// <summary>
		/// Zones other than Main, WithTheEngineRunning and Warning read as 0.
		/// </summary>
		int GetSensetivity(int position)
		{
			var zone = m_helper.Zones[position];
			int value = 0;
			if (zone == Core.Enums.ECarSensorZone.Main)
			{
				value = m_helper.Sensor.MainZoneSensitivity;
			}
			else if (zone == Core.Enums.ECarSensorZone.WithTheEngineRunning)
			{
				value = m_helper.Sensor.MainZoneWithTheEngineRunningSensitivity;
			}
			else if (zone == Core.Enums.ECarSensorZone.Warning)
			{
				value = m_helper.Sensor.WarningZoneSensitivity;
			}

			return value;
		}

		/// <summary>
		/// Writes the value only; the change is reported once, when the popover closes, through
		/// PopoverViewDidDismiss.
		/// </summary>
		void SetSensetivity(int position, int sensetivity)
		{
			var zone = m_helper.Zones[position];
			if (zone == Core.Enums.ECarSensorZone.Main)
			{
				m_helper.Sensor.MainZoneSensitivity = sensetivity;
			}
			else if (zone == Core.Enums.ECarSensorZone.WithTheEngineRunning)
			{
				m_helper.Sensor.MainZoneWithTheEngineRunningSensitivity = sensetivity;
			}
			else if (zone == Core.Enums.ECarSensorZone.Warning)
			{
				m_helper.Sensor.WarningZoneSensitivity = sensetivity;
			}
		}

		void UpdateValues(int position, View view)
		{
			var zone = m_helper.Zones[position];

			var sensetivity = view.FindViewById<TextView>(Resource.Id.SensetivityView);
			var check = view.FindViewById<CheckBox>(Resource.Id.AppSettingsItem_CheckBox);

			UpdateSensetivity (position, view);

			// Checked means enabled: Main shows the inverse of DisableMainZone, and any other zone
			// shows the inverse of DisableWarningZone.
			check.Checked = zone == Core.Enums.ECarSensorZone.Main ? !m_helper.Sensor.DisableMainZone : !m_helper.Sensor.DisableWarningZone;
			var isDisabled = GetDisable(position);
			SetSetSensetivityViewColor(sensetivity, isDisabled);

			// The stored engine-running label sits in another row, so updating any row recolors it
			// here to follow DisableMainZone.
			if (_withEngineRunningSensetivity != null)
			{
				SetSetSensetivityViewColor(_withEngineRunningSensetivity, m_helper.Sensor.DisableMainZone);
			}
		}

		void UpdateSensetivity(int position, View view)
		{
			var sensetivity = view.FindViewById<TextView>(Resource.Id.SensetivityView);

			// The percentage is shown only for sensors with a separate engine-running state;
			// otherwise the label is cleared.
			if (m_helper.Sensor.HasAnotherStateWithTheEngineRunning)
			{
				sensetivity.Text = GetSensetivity(position) + " %";
			} else
			{
				sensetivity.Text = string.Empty; 
			}
		}

		void SetSetSensetivityViewColor(TextView View, bool disable)
		{
			// Disabled zones are drawn gray, and enabled zones use the style's main text color.
			if (disable)
				View.SetTextColor(Android.Graphics.Color.Gray);
			else
				View.SetTextColor(m_visualStyle.MainTextColor.ToColor());
		}

		public void PopoverViewWillShow(PopoverView view)
		{
		}
		public void PopoverViewDidShow(PopoverView view)  
		{
		}

		public void PopoverViewWillDismiss(PopoverView view)
		{
		}

		/// <summary>
		/// Reports all sensitivity edits made with the seek bar in a single DoValueChanged(true)
		/// call once the popover closes.
		/// </summary>
		public void PopoverViewDidDismiss(PopoverView view) 
		{
			m_helper.Sensor.DoValueChanged(true);
		}

		/// <summary>
		/// Adapts an Action to the sensor delegate interface, skipping the call when the action is
		/// null.
		/// </summary>
		private class SensorChangedDelegate : MagnuM.Core.Objects.Sensor.ISensorDelegate
		{
			private readonly System.Action<MagnuM.Core.Objects.Sensor> m_action;
			public SensorChangedDelegate(System.Action<MagnuM.Core.Objects.Sensor> action)
			{
				m_action = action;
			}
			public void OnValueChanged(MagnuM.Core.Objects.Sensor sensor)
			{
				if (m_action != null)
					m_action(sensor);
			}
		}

		/// <summary>
		/// Label of the most recently built WithTheEngineRunning row, kept so that updates to other
		/// rows can recolor it.
		/// </summary>
		TextView _withEngineRunningSensetivity;

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var zone = m_helper.Zones[position];

			LayoutInflater inflater = LayoutInflater.From(m_context);
			// A new row is inflated on every call without reusing convertView, so each row gets
			// its own handlers bound to this position.
			var view = inflater.Inflate(m_resourceId, null);

			var line1 = view.FindViewById<TextView>(Resource.Id.AppSettingsItem_Text);
			// The label key is built from the zone name, for example SensorZone_Main for the Main
			// zone.
			line1.Text = Core.Resources.Default.GetText("SensorZone_" + zone.ToString());

			var sensetivity = view.FindViewById<TextView>(Resource.Id.SensetivityView);


			var onChanged = new SensorChangedDelegate((s) =>
				{
					UpdateValues(position, view);
				}
			);

			if (m_helper.Sensor.HasAnotherStateWithTheEngineRunning)
			{
				sensetivity.Click += delegate(object sender, System.EventArgs e) {
					// A disabled zone's sensitivity can't be edited.
					if (GetDisable(position))
						return;

					var seek = new SeekBar(m_context);
					// The seek bar starts at the stored value and writes each step back,
					// refreshing the percentage text.
					seek.Progress = GetSensetivity(position);
					seek.ProgressChanged += delegate(object sb_sender, SeekBar.ProgressChangedEventArgs sb_e) {
						SetSensetivity(position, sb_e.Progress); 
						UpdateSensetivity(position, view);
					};

					var newPopoverView = new PopoverView(m_context, seek);
					// The popover is the row width less 40 dp by 30 dp tall; at density 2 and a
					// 720 px row that is 640 by 60 px.
					newPopoverView.ContentSizeForViewInPopover = new Android.Graphics.Point(view.Width - (int)(40 * view.Resources.DisplayMetrics.Density), (int)(30 * view.Resources.DisplayMetrics.Density));
					newPopoverView.Delegate = this;
					newPopoverView.ShowPopoverFromRectInViewGroup(m_parent, PopoverView.GetFrameForView(sensetivity), PopoverView.PopoverArrowDirectionAny, true);
				};
			}

			// Stored before UpdateValues so that this label gets its color on the first bind.
			if (zone == Core.Enums.ECarSensorZone.WithTheEngineRunning)
			{
				_withEngineRunningSensetivity = sensetivity;
			}
			var check = view.FindViewById<CheckBox>(Resource.Id.AppSettingsItem_CheckBox);
			// Values, including Checked, are set before the CheckedChange handler is attached, so
			// the initial fill does not call SetDisable.
			UpdateValues(position, view);
			if (zone == Core.Enums.ECarSensorZone.WithTheEngineRunning)
			{
				// Invisible hides the checkbox but keeps its space, so this row lines up with the
				// others; its enable state follows the main zone.
				check.Visibility = ViewStates.Invisible;
			}
			else
				check.CheckedChange += (object sender, CompoundButton.CheckedChangeEventArgs e) => { 
					if (sender == null)
						throw new System.Exception();
				
					// Unchecked means disabled, so the stored flag is the inverse of IsChecked.
					SetDisable(position, !e.IsChecked);

					UpdateValues(position, view);
				};

			return view;
		}

		public override int Count
		{
			get { return m_helper.Zones.Count; }
		}
	}

	/// <summary>
	/// Sectioned list in which each sensor contributes one header row followed by its zone rows,
	/// which come from a SensorArrayAdapter keyed by sensor type.
	/// </summary>
	public class SensorsAdapter : BaseAdapter<Core.Enums.ECarSensorZone>
	{
		/// <summary>
		/// View type 0 is the header; row types start at 1, and each section's types follow after
		/// the previous section's.
		/// </summary>
		const int TypeSectionHeader = 0;

		MagnuM.Core.ViewModels.SensorsSettingsViewModel m_vm;
		MagnuM.Core.Services.IVisualStyle m_visualStyle;
		HeadersAdapter headers;

		Dictionary<Core.Enums.ECarSensorType, IAdapter> sections = new Dictionary<Core.Enums.ECarSensorType, IAdapter>();
		bool m_ShowSection = true;

		ViewGroup m_parent;

		public SensorsAdapter(Android.App.Activity context, MagnuM.Core.ViewModels.SensorsSettingsViewModel vm, Core.Services.IVisualStyle visualStyle, ViewGroup parent)
		{
			m_vm = vm;
			m_visualStyle = visualStyle;
			m_parent = parent;

			headers = new HeadersAdapter(context);

			ReloadData(context, vm);
		}



		/// <summary>
		/// Clears both collections and rebuilds one header and one section per sensor, in
		/// vm.Sensors order.
		/// </summary>
		public void ReloadData(Android.App.Activity context, MagnuM.Core.ViewModels.SensorsSettingsViewModel vm)
		{
			sections.Clear();
			headers.Clear();

			foreach (var sensor in vm.Sensors) {
				
				AddSection(context,sensor);
			}
		}


		public void AddSection(Android.Content.Context context, Core.ViewModels.SensorsSettingsViewModel.SensorHelper helper)
		{
			headers.Add(helper);
			// Dictionary.Add throws when two sensors share a Type.
			sections.Add(helper.Sensor.Type, new SensorArrayAdapter(context, Resource.Layout.SensorSettings_Item, helper, m_visualStyle, m_parent));
		}


		public override Core.Enums.ECarSensorZone this[int index]
		{
			get { return Core.Enums.ECarSensorZone.Main; }
		}

		/// <summary>
		/// Maps a flat position to a section. For example, sections of 3 and 2 zones have sizes 4
		/// and 3; position 5 is past the first (5 ≥ 4), becomes 1 in the second section, and maps
		/// to its zone 0. Header positions return null.
		/// </summary>
		public override Java.Lang.Object GetItem(int position)
		{
			foreach (var key in sections.Keys)
			{
				var adapter = sections[key];
				var size = adapter.Count + (m_ShowSection ? 1 : 0);

				// check if position inside this section 
				if ((position == 0) && m_ShowSection)
					return null;
				if (position < size)
					return adapter.GetItem(position - (m_ShowSection ? 1 : 0));

				// otherwise jump into next section
				position -= size;
			}

			return null;
		}

		public override int Count
		{
			get {

				// Each section adds its zone count plus one header, so sections of 3 and 2 zones
				// give 7 rows.
				return sections.Values.Sum(adapter => adapter.Count + (m_ShowSection ? 1 : 0));
			}
		}

		public override int ViewTypeCount
		{
			get
			{
				// One header type plus every section's own types.
				return (m_ShowSection ? 1 : 0) + sections.Values.Sum(adapter => adapter.ViewTypeCount);
				
			}
		}

		public override int GetItemViewType(int position)
		{
			var type = 1;
			foreach (var key in sections.Keys) {

				var adapter = sections[key];
				var size = adapter.Count +(m_ShowSection ? 1 : 0);

				// check if position inside this section 
				if ((position == 0) && m_ShowSection)
					return TypeSectionHeader;
				if (position < size)
					return type + adapter.GetItemViewType(position - (m_ShowSection ? 1 : 0));

				// otherwise jump into next section
				position -= size;
				// Advances the base so the next section's row types don't overlap this section's.
				type += adapter.ViewTypeCount;
			}
			
			return -1;
		}

		/// <summary>
		/// Returning false makes the ListView ask IsEnabled for each row, which turns header rows
		/// off.
		/// </summary>
		public override bool AreAllItemsEnabled()
		{
			return false;
		}

		public override bool IsEnabled(int position)
		{
			return (GetItemViewType(position) != TypeSectionHeader);
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var i = 0;
			foreach (var key in sections.Keys)
			{
				var adapter = sections[key];
				var size = adapter.Count + (m_ShowSection ? 1 : 0);

				// check if position inside this section
				if ((position == 0) && m_ShowSection)
				{
					// i counts the sections already passed, so it selects the matching header in
					// HeadersAdapter; the header background uses the style's second background
					// color.
					var view =  headers.GetView(i, convertView, parent);
					var visualStyle = Cirrious.CrossCore.Mvx.Resolve<MagnuM.Core.Services.IVisualStyle>();

					view.SetBackgroundColor(visualStyle.SecondBackgroundColor.ToColor());

					return view;
				}
				if (position < size)
				{
					var view = adapter.GetView(position - (m_ShowSection ? 1 : 0), convertView, parent);
					return view;
				}

				// otherwise jump into next section
				position -= size;
				i++;
			}
			// A position at or past Count falls through every section and gets null.
			return null;
		}

		public override long GetItemId(int position)
		{
			return position;
		}
	}


}
