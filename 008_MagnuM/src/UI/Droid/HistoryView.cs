/*
 * Activity that shows the car history list, or an empty-list picture and label when the view
 * model's history type is Undefined. It subscribes to the view model's property changes. It also
 * calls the same handler once by hand in OnCreate, so the first state is applied without waiting
 * for a change. HistoryArrayAdapter draws HistoryItem rows with an icon chosen by item type, a
 * type text and, when the layout has a date view, a date.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Database.Sqlite;
using Android.Database;
using System.Collections.Generic;
using MagnuM.Core.Services;
using MagnuM.Core;
using MagnuM.Core.Objects;
using MagnuM.Core.Enums;
using System.ComponentModel;
using Android.Graphics;
using MagnuM.Core.Drawing;
using MagnuM.Core.ViewModels;
using MagnuM.UI.Droid.Views;

namespace MagnuM.UI.Droid
{

	[Activity(Label = "HistoryView")]
	public class HistoryView : BaseView<HistoryViewModel>
	{
		private ListView m_historyListView;
		private ImageView m_emptyListImgView;
		private TextView m_emptyListTextView;

		public HistoryView()
		{}

		protected override void OnCreate(Bundle bundle)
		{

			base.OnCreate(bundle);

			IVisualStyle visualStyle = Cirrious.CrossCore.Mvx.Resolve<IVisualStyle>();
			this.SetBackgroundColor (visualStyle.MainBackgroundColor);			
				
			SetContentView (Resource.Layout.HistoryView);
			m_historyListView = FindViewById<ListView> (Resource.Id.historyListView);
			m_historyListView.Adapter = new HistoryAdapter (this, this.ViewModel, visualStyle);

			m_emptyListImgView = FindViewById<ImageView> (Resource.Id.historyEmptyImg);
			Bitmap bitmap = MagnuM.Core.Resources.Default.GetBitmap ("historyEmpty.png");
			m_emptyListImgView.SetImageBitmap(bitmap);

			m_emptyListTextView = FindViewById<TextView> (Resource.Id.historyEmptyLabel);
			m_emptyListTextView.SetTextColor (visualStyle.MainTextColor.ToColor());
			m_emptyListTextView.Text = MagnuM.Core.Resources.Default.GetText("List is empty");

			this.Subscribe ();
			this.OnViewModelChanged (this.ViewModel, null);
		}

		/// <summary>
		/// Back runs the view model's LogOutCommand instead of the default back behavior.
		/// </summary>
		public override void OnBackPressed()
		{
			this.ViewModel.LogOutCommand.Execute ();
		}

		protected override void Subscribe()
		{
			(this.ViewModel as INotifyPropertyChanged).PropertyChanged += OnViewModelChanged;
		}

		protected override void Unsubscribe()
		{
			(this.ViewModel as INotifyPropertyChanged).PropertyChanged -= OnViewModelChanged;
		}

		/// <summary>
		/// Runs on every property change, whichever property changed. Undefined shows only the
		/// empty picture and label. Any other type shows the list, has its adapter reload from the
		/// view model and then redraws the rows.
		/// </summary>
		protected void OnViewModelChanged (object sender, PropertyChangedEventArgs e)
		{
			HistoryViewModel viewModel = this.ViewModel;
			if (viewModel.Type == ECarHistoryType.Undefined) {
				m_historyListView.Visibility = ViewStates.Invisible;
				m_emptyListImgView.Visibility = ViewStates.Visible;
				m_emptyListTextView.Visibility = ViewStates.Visible;
			} else {
				m_historyListView.Visibility = ViewStates.Visible;
				m_emptyListImgView.Visibility = ViewStates.Invisible;
				m_emptyListTextView.Visibility = ViewStates.Invisible;
				((HistoryAdapter)m_historyListView.Adapter).ReloadData (this, viewModel);
				m_historyListView.InvalidateViews ();
			}
		}
}

	/// <summary>
	/// Keeps the list it was given and reads it on each call, so Count and the rows follow later
	/// changes to that list.
	/// </summary>
	public class HistoryArrayAdapter : ArrayAdapter<HistoryItem> {

		private IList<HistoryItem> m_history;
		private int m_resourceId;
		private Context m_context;

		public HistoryArrayAdapter(Context context, int textViewResourceId, IList<HistoryItem> objects) : base(context, textViewResourceId, objects) {
			m_resourceId = textViewResourceId;
			m_history = objects;
			m_context = context;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		/// <summary>
		/// Inflates a new row on every call without reusing convertView. The icon path is History/
		/// followed by the item type's name and .png. The date is set only when the inflated layout
		/// has a historyItemDate view.
		/// </summary>
		public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			LayoutInflater inflater = LayoutInflater.From (m_context);
			View view = inflater.Inflate (m_resourceId, null);

			TextView nameView = view.FindViewById<TextView>(Resource.Id.historyItemType);
			TextView timeView = view.FindViewById<TextView> (Resource.Id.historyItemDate);
			ImageView iconView = view.FindViewById<ImageView> (Resource.Id.historyImgView);
			HistoryItem item = m_history[position];

			//set item icons
			Bitmap bitmap = MagnuM.Core.Resources.Default.GetBitmap ("History/" + item.Type.ToString () + ".png");
			iconView.SetImageBitmap (bitmap);

			nameView.Text = item.TypeString;
			if (timeView != null)
				timeView.Text = item.DateString;
			return view;
		}

		public override int Count
		{
			get
			{
				return m_history.Count;
			}
		}
		}
}
