using Android.Content;
using Android.Locations;

namespace me.selvenor.taskplus.SAL
{
    /// <summary>
    /// The device's position when it is made: the last fix of GPS, else of the network. Latitude
    /// and Longitude are 0 when there is none.
    /// </summary>
    public class LocationService
    {
        readonly LocationManager _manager;
        readonly Location _location;

        public LocationService(Context context)
        {
            _manager = (LocationManager)context.GetSystemService(Context.LocationService);
            _location = _manager.GetLastKnownLocation(LocationManager.GpsProvider)
                ?? _manager.GetLastKnownLocation(LocationManager.NetworkProvider);
        }

        /// <summary>False when GPS and network location are both off, or no fix is known.</summary>
        public bool CanGetLocation()
        {
            return (_manager.IsProviderEnabled(LocationManager.GpsProvider) || _manager.IsProviderEnabled(LocationManager.NetworkProvider))
                && _location != null;
        }

        public double Latitude
        {
            get { return _location == null ? 0 : _location.Latitude; }
        }

        public double Longitude
        {
            get { return _location == null ? 0 : _location.Longitude; }
        }
    }
}
