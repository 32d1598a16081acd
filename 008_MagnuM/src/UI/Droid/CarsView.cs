/*
 * Launcher activity that lists the user's cars and starts work on one of them. Before
 * base.OnCreate it installs the asset loaders that Resources uses for text and files, and it picks
 * the interface language. It then wires the list to the CarsViewModel for connecting, detail,
 * reordering, deleting, adding and the demo; the list's adapter reads IUserData.Cars live.
 * m_connectedStarted and NeedHideAnimation track a connection attempt: while one runs, back
 * cancels it and hides the connect overlay instead of leaving. The static View field holds the
 * latest created instance.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Mindscape.Raygun4Net;
using System.IO;

using MagnuM.Core;
using MagnuM.Core.ViewModels;
using MagnuM.Core.Drawing;
using Cirrious.MvvmCross.Droid.Views;
using MagnuM.Core.Services;
using MagnuM.Core.Objects;
using MagnuM.Core.Enums;
using MagnuM.UI.Droid.Views;

namespace MagnuM.UI.Droid
{
	[Activity (MainLauncher = true, Theme="@style/Theme.Splash")]
	public class CarsView : BaseView<CarsViewModel>
	{
		public static CarsView View;
		private ListView m_carsTable;
		private CarsAdapter m_carsAdapter;
		private Button m_demoBtn;
		private Button m_addBtn;
		private TextView m_yourCarsLbl;
		private bool _autoConnectChecked = false;
		private bool m_connectedStarted = false;
		private bool _needHideAnimation;

		/// <summary>
		/// The setter keeps m_connectedStarted as the opposite of the new value. Setting false
		/// marks a connect as running, and setting true marks it as over.
		/// </summary>
		public bool NeedHideAnimation 
		{
			get {
				return _needHideAnimation;
			}
			set {
				m_connectedStarted = !value;
				_needHideAnimation = value;
			}
		}

		protected override void OnCreate(Bundle bundle)
		{
			View = this;
			RaygunClient.Attach("YOUR_RAYGUN_API_KEY");

			// Reads an asset text file line by line and returns the lines as an array, without
			// line endings.
			MagnuM.Core.Resources.Default.SetLoadStringFunction( (string path) =>
			{
				List<string> buffer = new List<string>();
				using (Stream stream = ApplicationContext.Assets.Open(path))
				{
					using (StreamReader reader = new StreamReader(stream))
					{
						 String line;
						 while ((line = reader.ReadLine()) != null) {
						     buffer.Add(line);
						 }
					}
				}
				return buffer.ToArray();
			});
			
			// Any exception from opening the asset is swallowed and null is returned, so a missing
			// file gives null instead of failing.
			MagnuM.Core.Resources.Default.SetCreateFileStreamFunc( (string fPath) =>
			{
				Stream buffer = null;
				try {
					buffer = ApplicationContext.Assets.Open(fPath);
				}catch{}
							        
				return buffer;
			});

			MagnuM.Core.Resources.Default.ResourcesDrawablePrefixPath = "Drawable/hdpi";
			string[] languages = {"ru", "en", "de", "uk"};

			// Falls back to ru and switches only on an exact match with one of the four codes. For
			// example, a system language of de selects de, and fr keeps ru.
			string systemLanguage = Java.Util.Locale.Default.Language;
			MagnuM.Core.Resources.Default.CurrentLanguagePrefix = "ru"; //set def language
			for(int i = 0; i < languages.Length; i++)
				if(string.Equals(languages[i],systemLanguage))
					MagnuM.Core.Resources.Default.CurrentLanguagePrefix = languages[i];

			base.OnCreate (bundle);

			SetContentView (Resource.Layout.CarsView);

			m_yourCarsLbl = FindViewById<TextView>(Resource.Id.yourCarsLbl);
			m_carsTable = FindViewById<ListView> (Resource.Id.carsListView);
			m_addBtn = FindViewById<Button> (Resource.Id.AddBtn);
			m_demoBtn = FindViewById<Button> (Resource.Id.DemoBtn);

			IVisualStyle visualStyle = Cirrious.CrossCore.Mvx.Resolve<IVisualStyle>();
			this.SetBackgroundColor (visualStyle.MainBackgroundColor);

			m_yourCarsLbl.Text = MagnuM.Core.Resources.Default.GetText("Your cars");
			m_demoBtn.Text = MagnuM.Core.Resources.Default.GetText("Demo");

			this.RequestedOrientation = ScreenOrientation.Portrait;
			m_carsTable.SetBackgroundColor (visualStyle.MainBackgroundColor.ToColor ());

			// Position -1 means no row was hit. A real row index also indexes IUserData.Cars,
			// because the adapter shows that same list in order. Marking the connect as started
			// makes back cancel it.
			m_carsTable.ItemClick += (sender, e) => {
				if(e.Position != -1){
					CarsViewModel viewModel = this.ViewModel;
					IUserData userData = Cirrious.CrossCore.Mvx.Resolve<IUserData>();
					List<CarInfo> cars = userData.Cars;
					m_connectedStarted = true;
					viewModel.GoManipulating (cars [e.Position]);
				}
			};

			m_carsTable.ItemLongClick += (sender, e) =>
			{
				PopupMenu menu = new PopupMenu(this, e.View);
				List<CarInfo> cars = Cirrious.CrossCore.Mvx.Resolve<IUserData>().Cars;
				menu.Menu.Add(0, Resource.Id.detail, 0, MagnuM.Core.Resources.Default.GetText("Detail"));
				// Move entries appear only where the move is possible. With three cars, a long
				// press on row 0 offers Detail, Move down and Delete, and a long press on row 2
				// offers Detail, Move up and Delete.
				if(e.Position > 0) menu.Menu.Add(0, Resource.Id.moveUp, 0, MagnuM.Core.Resources.Default.GetText("Move up"));
				if(e.Position < cars.Count - 1) menu.Menu.Add(0, Resource.Id.moveDown, 0, MagnuM.Core.Resources.Default.GetText("Move down"));
				menu.Menu.Add(0, Resource.Id.delete, 0, MagnuM.Core.Resources.Default.GetText("Delete"));
				menu.MenuItemClick += (object s1, PopupMenu.MenuItemClickEventArgs arg1) =>
				{
					switch (arg1.Item.ItemId)
					{
						case Resource.Id.detail:
						ViewModel.ShowCarDetail (e.Position);
						break;
						
						case Resource.Id.moveUp:
						ViewModel.MoveUp (e.Position);
						break;
						
						case Resource.Id.moveDown:
						ViewModel.MoveDown (e.Position);
						break;
						
						case Resource.Id.delete:
						ViewModel.Delete (e.Position);
						break;
					}
					// The adapter reads the car list on each call, so telling it that the data
					// changed is enough to redraw the list after any of these actions.
					m_carsAdapter.NotifyDataSetChanged();
				};
				menu.Show();
			};

			m_addBtn.Click += (sender, e) => {
				this.ViewModel.AddNewCar();
			};

			m_demoBtn.Click += (sender, e) => {
				this.ViewModel.GoDemoManipulation();
			};

			this.m_carsAdapter = new CarsAdapter (this, Cirrious.CrossCore.Mvx.Resolve<IVisualStyle> ());
			this.m_carsTable.Adapter = this.m_carsAdapter;
			
			if (_autoConnectChecked == false) {
				CarsViewModel viewModel = this.ViewModel;
				viewModel.CheckAutoconnect();
				_autoConnectChecked = true;
			}
			AppTrace.Trace(Cirrious.CrossCore.Platform.MvxTraceLevel.Diagnostic, "ViewStarted", "CarsView");
		}

		protected override void OnPause()
		{
			base.OnPause ();
		}

		protected override void OnRestart()
		{
			base.OnRestart ();
		}

		protected override void OnResume()
		{
			base.OnResume ();
			// Redraws the list each time the screen comes back, so changes to the car list show
			// up.
			if (m_carsAdapter != null) m_carsAdapter.NotifyDataSetChanged ();
				
		}

		protected override void OnStart()
		{
			base.OnStart ();

			AppTrace.Trace(Cirrious.CrossCore.Platform.MvxTraceLevel.Error, "ViewStarted", "OnStart");
		}

		protected override void OnStop()
		{
			base.OnStop ();
			// User data is saved each time the activity stops. A pending hide of the connect
			// overlay is carried out here, and resetting it through the property also sets
			// m_connectedStarted to true.
			Cirrious.CrossCore.Mvx.Resolve<IUserData> ().Save ();
			if(NeedHideAnimation)
			{
				RelativeLayout relLayout = FindViewById<RelativeLayout>(Resource.Id.connectLayout);
				relLayout.Visibility = ViewStates.Invisible;
			
				NeedHideAnimation = false;
			}
		}

		protected override void OnViewModelSet ()
		{
			base.OnViewModelSet ();
		}
		
		#region Overrides
		/// <summary>
		/// While a connect runs, back cancels it through the view model and hides the overlay. Back
		/// leaves the activity only when no connect is running.
		/// </summary>
		public override void OnBackPressed()
		{
			//Cancel tcp connection

			if (this.m_connectedStarted)
			{
				CarsViewModel viewModel = this.ViewModel;
				viewModel.CancelConnect ();
				
				RelativeLayout relLayout = FindViewById<RelativeLayout>(Resource.Id.connectLayout);
				relLayout.Visibility = ViewStates.Invisible;

				m_connectedStarted = false;
			}
			else
				base.OnBackPressed ();
		}
		
		/// <summary>
		/// Setting NeedHideAnimation to false marks a connect as running, so back cancels it until
		/// StopConnectionAnimation is called.
		/// </summary>
		public void StartConnectionAnimation()
		{
			NeedHideAnimation = false;
			RelativeLayout connectLayout = FindViewById<RelativeLayout>(Resource.Id.connectLayout);
			connectLayout.Visibility = ViewStates.Visible;
		}

		public void StopConnectionAnimation()
		{
			// The connect is over, so back leaves the list again; the hide is done here, so none
			// stays pending for OnStop.
			NeedHideAnimation = true;
			RelativeLayout connectLayout = FindViewById<RelativeLayout>(Resource.Id.connectLayout);
			connectLayout.Visibility = ViewStates.Invisible;
			// Cleared through the field rather than the property, because the setter would set
			// m_connectedStarted back to true.
			_needHideAnimation = false;
		}

		#endregion
	}



	/// <summary>
	/// Adapter over IUserData.Cars, resolved anew on each call. The indexer gives an empty string
	/// and item ids are positions, so rows are told apart only by index.
	/// </summary>
	public class CarsAdapter : BaseAdapter<string> {
		private Activity m_context;
		private IVisualStyle m_visualStyle;

		public CarsAdapter(Activity context, IVisualStyle visualStyle) {
			m_context = context;
			m_visualStyle = visualStyle;

		}

		public override long GetItemId(int position) {
			return position;
		}

		public override String this[int position] {

			get {
				return string.Empty;
			}
		}

		public override int Count {
			get {
				return Cirrious.CrossCore.Mvx.Resolve<IUserData>().Cars.Count;
			}
		}

		/// <summary>
		/// Reuses a recycled row when given one and otherwise inflates the platform's single-line
		/// item layout. Either way, the text and its color are set again for this position.
		/// </summary>
		public override View GetView(int position, View convertView, ViewGroup parent) {
			View view = convertView;
			if (view == null)
				view = m_context.LayoutInflater.Inflate (Android.Resource.Layout.SimpleListItem1, null);
			TextView text = view.FindViewById<TextView>(Android.Resource.Id.Text1);
			text.SetTextColor (m_visualStyle.MainTextColor.ToColor ());
			text.Text = Cirrious.CrossCore.Mvx.Resolve<IUserData>().Cars[position].CarName;
			return view;
		}
	}
}
