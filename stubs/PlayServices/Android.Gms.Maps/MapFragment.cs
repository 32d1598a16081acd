// Stand-in for Google Play Services' maps: MapFragment, the map fragment of android.app, whose view is
// a map that the device shows with its camera and markers (see SupportMapFragment).
using Android.OS;
using Android.Views;

namespace Android.Gms.Maps
{
    public class MapFragment : Android.App.Fragment
    {
        GoogleMap map;

        /// <summary>The fragment's map (Play Services are always there on the stand-in).</summary>
        public GoogleMap Map
        {
            get { return map ?? (map = new GoogleMap()); }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return new MapView(inflater.Context, Map);
        }
    }
}
