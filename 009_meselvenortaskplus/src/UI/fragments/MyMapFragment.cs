/*
 * Map fragment that shows either one task with a route to it or markers for all tasks.
 * OnCreateView wraps the base map view in a custom layout, reads the task id from the fragment
 * arguments and calls SetupMap once. SetupMap looks the id up in the task repository. On a hit it
 * centers on the target, adds one marker and, when a location is available, fetches directions in
 * the background and draws them as a red polyline through OnDirectionListReceived. On a miss it
 * places a marker for every task. Tapping an info window opens the target detail screen for the
 * stored id.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Java.Lang;
using me.selvenor.taskplus.SAL;
using me.selvenor.taskplus.SAL.Directions;
using me.selvenor.taskplus.BL;
using me.selvenor.taskplus.DAL;

namespace me.selvenor.taskplus.UI.fragments
{
    public class MyMapFragment : SupportMapFragment, GoogleMap.IOnInfoWindowClickListener ,GoogleMap.IOnMarkerClickListener, GMapV2Direction.DirecitonReceivedListener
    {
        
        #region Constructor(s)
        /// <summary>
        /// Device position read from LocationService in SetupMap and used as the start of the
        /// route.
        /// </summary>
        double latitude; 
        double longitude; 
        private GoogleMap _mMap;
        /// <summary>
        /// Task id taken from the fragment arguments; it is 0 when the argument is absent, and it
        /// is also the id that OnInfoWindowClick passes on.
        /// </summary>
        private int _tasktId;
        /// <summary>
        /// Id of the single task marker, set only in single-task mode.
        /// </summary>
        private string _markerId;
        #endregion
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }

		#region Methdods
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base view holds the map itself; it is reused as a child of the custom layout
            // below.
            var v = base.OnCreateView(inflater, container, savedInstanceState);

            var mOriginalContentView = v;


            // Without a map there is nothing to set up, so the no_map layout is returned instead.
            if (Map != null)
            {
                var mLayoutInflater = inflater.Inflate(Resource.Layout.map_fragment, container, false);

				var mContainerFrameLayout = (FrameLayout)mLayoutInflater.FindViewById(Resource.Id.MapFrame);
				// Index 0 places the map beneath any other children of MapFrame, so those children
				// draw over it.
				mContainerFrameLayout.AddView(mOriginalContentView,0);

				var intent = BaseActivity.FragmentArgumentsToIntent(Arguments);
                _tasktId = intent.GetIntExtra(TaskDetailFragment.ItemIdExtra, 0);

				// The null check keeps markers and the route from being added a second time when
				// the view is created again on the same fragment instance.
				if (_mMap == null)
				    SetupMap();

				return mLayoutInflater;
			}

            return inflater.Inflate(Resource.Layout.no_map, container,false);
        }
    
        void SetupMap()
        {
            _mMap = Map;
            _mMap.MapType = GoogleMap.MapTypeSatellite;
            _mMap.SetOnInfoWindowClickListener(this);

            _mMap.MyLocationEnabled = true;
            
            // A non-null result selects single-task mode; null selects the overview of all tasks.
            var task = TaskRepository.GetTask(_tasktId);


            if (task != null)
            {
                var TargetLatLng = new LatLng(task.TargetLat, task.TargetLong);
                // Zoom 13 frames the single target closely; the overview below uses 4 for a much
                // wider view.
                _mMap.MoveCamera(CameraUpdateFactory.NewLatLngZoom(TargetLatLng, 13));

                var markerOptions = new MarkerOptions();
                markerOptions.SetPosition(TargetLatLng);
                markerOptions.SetTitle(task.Title);
                markerOptions.SetSnippet(task.Detail);
                
                Marker marker = _mMap.AddMarker(markerOptions);
                _markerId = marker.Id;
                Android.Util.Log.Debug("markerid",  _markerId);

                LocationService helper = new LocationService(Activity);

                // Without a location, the user is offered the location settings and no route is
                // drawn.
                if (!helper.CanGetLocation())
                {
                    ShowSettingsAlert();
                }
                else
                {
                    latitude = helper.Latitude;
                    longitude = helper.Longitude;
                    DrawRoute(new LatLng(latitude, longitude), TargetLatLng);
                    Toast.MakeText(this.Activity, "Your Location is - \nLat: " + latitude + "\nLong: " + longitude, ToastLength.Long).Show();
                }
                

            }
            else
            {
                IEnumerable<Task> tasks = TaskRepository.GetTasks();
                LatLng latlng = null;

                foreach (Task t in tasks)
                {
                    var TargetLatLng = new LatLng(t.TargetLat, t.TargetLong);

                    // Only the first task's position is kept, and the camera centers there; with
                    // no tasks the camera does not move.
                    if (latlng == null)
                    {
                        latlng = TargetLatLng;
                    }

                    var markerOptions = new MarkerOptions();
                    markerOptions.SetPosition(TargetLatLng);
                    markerOptions.SetTitle(t.Title);
                    markerOptions.SetSnippet(t.Detail);

                    _mMap.AddMarker(markerOptions);
                }

                if (latlng != null)
                {
                    _mMap.MoveCamera(CameraUpdateFactory.NewLatLngZoom(latlng, 4));
                }

            }


        }
       

		/**
		 * Function to show settings alert dialog
		 * */
		public virtual void ShowSettingsAlert()
		{
		    // Only a positive button is set; closing the dialog any other way leaves the map
		    // without a route.
		    new Android.App.AlertDialog.Builder(this.Activity)
                .SetTitle("GPS is settings")
                .SetMessage("GPS is not enabled. Do you want to go to settings menu?")
                .SetPositiveButton("Settings", this.OnLocationSuccessFull)
                .Show();
		}

		public void OnLocationSuccessFull(object sender, DialogClickEventArgs e)
		{
			// Opens the system location settings screen.
			Intent intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);
			Activity.StartActivity(intent);
		}

	    public void DrawRoute(LatLng from, LatLng to)
	    {
            GMapV2Direction mGmDirection = new GMapV2Direction();
            mGmDirection.setParams(from, to, 1);
	        // The point list is built on a thread-pool thread so the UI thread is not blocked
	        // while GMapV2Direction produces it.
	        var pointListTask = System.Threading.Tasks.Task.Factory.StartNew(() => mGmDirection.getPointList(this.Activity));
            // FromCurrentSynchronizationContext captures the caller's context, so DrawRoute must
            // be called on the UI thread, as SetupMap is; with no current context it throws.
            // task.Result rethrows any failure of the fetch inside the continuation.
            pointListTask.ContinueWith(task =>
            {
                Activity.RunOnUiThread(() => OnDirectionListReceived(task.Result));
            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
	        
	    }
		#endregion

        /// <summary>
        /// Every info window opens the same id, _tasktId, rather than an id taken from the tapped
        /// marker; in overview mode that id is 0.
        /// </summary>
        public void OnInfoWindowClick(Marker p0)
        {
            var intent = new Intent(Activity, typeof(UI.phone.TargetDetailActivity));
            intent.PutExtra(TaskDetailFragment.ItemIdExtra, _tasktId);
            StartActivity(intent);
        }

        public bool OnMarkerClick(Marker p0)
        {
            return true;
        }

        private void ChangeCamera(CameraUpdate update, GoogleMap.ICancelableCallback callback, bool instant)
        {
            // The instant path still animates, but over 1 ms instead of 4000 ms.
            if (instant)
            {
                _mMap.AnimateCamera(update, 1, callback);
            }
            else
            {
                _mMap.AnimateCamera(update, 4000, callback);
            }

        }



        public void OnDirectionListReceived(System.Collections.Generic.IList<LatLng> mPointList)
        {
            // A null list leaves the map without a route.
            if (mPointList != null)
            {
                var mPolyOptions = new PolylineOptions()
                        .InvokeWidth(10)
                        .InvokeColor(Android.Graphics.Color.Red);

                for (int z = 0; z < mPointList.Count; z++)
                {
                    // Loops through all the points and then draws the polyline
                    mPolyOptions.Add(mPointList[z]);
                }
                
                _mMap.AddPolyline(mPolyOptions);
            }
        }
    }
}
