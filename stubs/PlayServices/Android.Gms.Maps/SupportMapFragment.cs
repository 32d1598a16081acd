// Stand-in for Google Play Services' maps: SupportMapFragment, whose view is a map that the device
// shows with its type, camera, markers and polylines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Android.Content;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.Gms.Maps
{
    public class SupportMapFragment : Android.Support.V4.App.Fragment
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

    /// <summary>A map on the screen: what its GoogleMap holds, one line each.</summary>
    [Hooks]
    public class MapView : ViewGroup
    {
        static readonly List<MapView> shown = new List<MapView>();
        static readonly bool command = Device.AddCommand("marker", TapMarker);
        readonly GoogleMap map;

        public MapView(Context context, GoogleMap map) : base(context)
        {
            this.map = map;
            lock (shown)
                shown.Add(this);
        }

        static string TapMarker(string[] words)
        {
            var at = words.Length > 2 ? words[2] : "";
            Device.Run(() =>
            {
                MapView view;
                lock (shown)
                    view = shown.LastOrDefault(v => v.Context == Device.Current && v.IsShown);
                if (view == null)
                    throw new ArgumentException("no map on the screen");
                var marker = view.map.Markers.FirstOrDefault(m => m.Id == words[1]);
                if (marker == null)
                    throw new ArgumentException("no marker " + words[1]);
                view.map.Tap(marker, at == "info");
            });
            return null;
        }

        protected override void Describe(StringBuilder screen, int depth, AppResources resources)
        {
            base.Describe(screen, depth, resources);
            var indent = new string(' ', depth * 2 + 2);
            foreach (var marker in map.Markers)
                screen.Append(indent).Append("marker ").Append(marker.Id).Append(" \"").Append(marker.Title).Append("\" at ")
                    .Append(marker.Position).Append(string.IsNullOrEmpty(marker.Snippet) ? "" : ": " + marker.Snippet).AppendLine();
            if (map.InfoWindow != null)
                screen.Append(indent).Append("info window of ").Append(map.InfoWindow.Id).Append(": ").Append(map.InfoWindow.Title).AppendLine();
            foreach (var line in map.Polylines)
                screen.Append(indent).Append("polyline of ").Append(line.Points.Count).Append(" points, ")
                    .Append(line.Points.Count == 0 ? "" : line.Points[0] + " to " + line.Points[line.Points.Count - 1]).AppendLine();
        }

        protected override string DescribeState()
        {
            var state = "(" + (map.MapType == GoogleMap.MapTypeSatellite ? "satellite" : "normal");
            if (map.Camera != null)
                state += ", camera at " + map.Camera.Target + " zoom " + map.Camera.Zoom.ToString(CultureInfo.InvariantCulture);
            if (map.MyLocationEnabled)
                state += ", my location shown";
            return state + ")";
        }
    }
}
