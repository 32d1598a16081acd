/*
 * Shows a Google map with a marker at the car's coordinates from the view model and lets the user
 * request new coordinates. OnCreate adds the map fragment and redraws the marker on every view
 * model property change. OnStart centres the camera on the car, or on the device's last known
 * location when the car has none, then adds a settings button once. The button opens a popup whose
 * three items call the SMS, MMS or GPS request methods on the view model.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics.Drawables;
using MagnuM.Core;
using MagnuM.Core.ViewModels;
using Cirrious.MvvmCross.ViewModels;
using MagnuM.Core.Services;
using MagnuM.UI.Droid.Views;
using Cirrious.CrossCore;
using Android.Locations;

namespace MagnuM.UI.Droid
{
	[Activity(Label = "MapView")]
	public class MapView : BaseView<MapViewModel>
	{
		private Marker _carMarker;
		private MapFragment _mapFragment;
		private ImageButton m_settingsBtn;

		private MapViewModel VM { get { return ViewModel; } }

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.MapView);

			IVisualStyle visualStyle = Mvx.Resolve<IVisualStyle> ();
			ViewHelpers.SetBackgroundColor(this, visualStyle.MainBackgroundColor);

			MapFragment frag = new MapFragment();
			FragmentTransaction tx = FragmentManager.BeginTransaction();
			tx.Add(Resource.Id.map, frag);
			tx.Commit();
			
			_mapFragment = frag;

			VM.PropertyChanged += (object sender, System.ComponentModel.PropertyChangedEventArgs e) => {
				UpdateCarMarker();
			};
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			Initialize ();
		}

		/// <summary>
		/// Runs the logout command instead of the default back behaviour, since base is not called.
		/// </summary>
		public override void OnBackPressed ()
		{
			VM.LogOutCommand.Execute ();
		}

		/// <summary>
		/// Removes the previous marker first so at most one car marker is on the map; with invalid
		/// coordinates or no map yet, the old marker is still removed.
		/// </summary>
		private void UpdateCarMarker()
		{
			if (this._carMarker != null) {
				this._carMarker.Remove();
			}

			if (!this.IsCarCoordinatesValid || this._mapFragment.Map == null) {
				return;
			}

			MarkerOptions options = new MarkerOptions ();
			options.SetPosition (new LatLng(VM.Latitude, VM.Longitude));
			options.SetTitle (VM.CarAnnotationTitle);

			_carMarker = this._mapFragment.Map.AddMarker (options);
		}

		private void Initialize ()
		{
			// Map can be null while the fragment is not ready; then camera and location layer are
			// skipped.
			if (this._mapFragment.Map != null) {

			LatLng latLng = null;
			if (this.IsCarCoordinatesValid) {
				latLng = new LatLng (VM.Latitude, VM.Longitude);
			} else {
				LocationManager locationManager = (LocationManager)GetSystemService(Context.LocationService);
				Criteria criteria = new Criteria();
				// Passing false lets the best provider be chosen even if disabled; the last known
				// location may still be null, leaving the camera unmoved.
				Location location = locationManager.GetLastKnownLocation(locationManager.GetBestProvider(criteria, false));

				if (location != null) {
					latLng = new LatLng (location.Latitude, location.Longitude);
				}
			}

			if (latLng != null) {
				// Zoom level 14 is used for both the car and the device location.
				this._mapFragment.Map.AnimateCamera (CameraUpdateFactory.NewLatLngZoom (latLng, 14));
			}

			this._mapFragment.Map.MyLocationEnabled = true;
			}

			this.UpdateCarMarker ();

			// The null check keeps repeated OnStart calls from adding another button.
			if (m_settingsBtn == null) {
				RelativeLayout view = FindViewById<RelativeLayout> (Resource.Id.map);

				m_settingsBtn = new ImageButton(this);

				var bmp = MagnuM.Core.Resources.Default.GetBitmap("NavigationTabBar/settings.png");

				var drawable = new BitmapDrawable(bmp);

				m_settingsBtn.SetBackgroundDrawable(drawable);

				// Button size matches the bitmap, placed 15 from the left and 20 from the top of
				// the map layout.
				var layoutParams = new RelativeLayout.LayoutParams(bmp.Width, bmp.Height);
				layoutParams.LeftMargin = 15;
				layoutParams.TopMargin = 20;

				m_settingsBtn.LayoutParameters = layoutParams;

				view.AddView(m_settingsBtn);

				m_settingsBtn.Click += (sender, e) => {
					PopupMenu popup = new PopupMenu(this, sender as View);
					var m_Cars = Mvx.Resolve<IUserData>().Cars;
					popup.Menu.Add(0, 0, 0, MagnuM.Core.Resources.Default.GetText("Request coordinates from SMS"));
					popup.Menu.Add(0, 1, 0, MagnuM.Core.Resources.Default.GetText("Request coordinates from MMS"));
					popup.Menu.Add(0, 2, 0, MagnuM.Core.Resources.Default.GetText("Request coordinates from GPS"));

					popup.MenuItemClick += (s1, arg1) => {

						// Ids 0, 1 and 2 match the order the items were added above.
						switch (arg1.Item.ItemId){
							case 0:
								VM.RequestCarCoordinatesFromSMS();
								break;
							case 1:
								VM.RequestCarCoordinatesFromMMS();
								break;
							case 2:
								VM.RequestCarCoordinatesFromGPS();
								break;
						}
					};
					popup.Show();
				};
			}
		}

		private bool IsCarCoordinatesValid {
			get {
				// A zero latitude or longitude counts as no position, so a car at latitude 0 gets
				// no marker.
				return !(VM.Latitude == 0 || VM.Longitude == 0);
			}
		}
	}
}
