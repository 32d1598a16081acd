// Stand-in for the Android platform: android.location.LocationManager. The device's position comes
// from the runner's `location <lat> <lon>` command; until one is given, location is off.
using System.Globalization;
using StandIn;

namespace Android.Locations
{
    [Hooks]
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        static readonly bool command = Device.AddCommand("location", SetLocation);
        static Location current;

        internal LocationManager()
        {
        }

        public bool IsProviderEnabled(string provider)
        {
            return current != null && (provider == GpsProvider || provider == NetworkProvider);
        }

        /// <summary>The GPS, the one provider the stand-in device has.</summary>
        public string GetBestProvider(Criteria criteria, bool enabledOnly)
        {
            return enabledOnly && !IsProviderEnabled(GpsProvider) ? null : GpsProvider;
        }

        public Location GetLastKnownLocation(string provider)
        {
            var fix = current;
            return fix == null || !IsProviderEnabled(provider) ? null : new Location(provider) { Latitude = fix.Latitude, Longitude = fix.Longitude };
        }

        static string SetLocation(string[] words)
        {
            var at = (words.Length > 2 ? words[2] : "").Split(' ');
            if (words.Length < 2 || words[1] == "off")
            {
                current = null;
                return "location off\n";
            }
            current = new Location(GpsProvider)
            {
                Latitude = double.Parse(words[1], CultureInfo.InvariantCulture),
                Longitude = double.Parse(at[0], CultureInfo.InvariantCulture),
            };
            return "location " + current.Latitude.ToString(CultureInfo.InvariantCulture) + ", " + current.Longitude.ToString(CultureInfo.InvariantCulture) + "\n";
        }
    }
}
