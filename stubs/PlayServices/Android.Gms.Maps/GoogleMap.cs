// Stand-in for Google Play Services' maps: GoogleMap records its camera, markers and polylines;
// the map view shows them. The device's `marker <id>` taps a marker (its info window opens unless
// the app's marker listener takes the tap); `marker <id> info` taps its open info window.
using System.Collections.Generic;
using Android.Gms.Maps.Model;
using StandIn;

namespace Android.Gms.Maps
{
    public sealed class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNormal = 1;
        public const int MapTypeSatellite = 2;

        internal readonly List<Marker> Markers = new List<Marker>();
        internal readonly List<Polyline> Polylines = new List<Polyline>();
        IOnInfoWindowClickListener infoWindowClick;
        IOnMarkerClickListener markerClick;

        internal GoogleMap()
        {
            MapType = MapTypeNormal;
        }

        public int MapType { get; set; }

        public bool MyLocationEnabled { get; set; }

        internal CameraUpdate Camera { get; private set; }

        /// <summary>The marker whose info window is open, or null.</summary>
        internal Marker InfoWindow { get; private set; }

        public void SetOnInfoWindowClickListener(IOnInfoWindowClickListener listener)
        {
            infoWindowClick = listener;
        }

        public void SetOnMarkerClickListener(IOnMarkerClickListener listener)
        {
            markerClick = listener;
        }

        internal void Tap(Marker marker, bool infoWindow)
        {
            if (infoWindow)
            {
                if (InfoWindow != marker)
                    throw new System.ArgumentException("the info window of " + marker.Id + " is not open");
                if (infoWindowClick != null)
                    infoWindowClick.OnInfoWindowClick(marker);
            }
            else if (markerClick == null || !markerClick.OnMarkerClick(marker))
                InfoWindow = marker;
        }

        public void MoveCamera(CameraUpdate update)
        {
            Camera = update;
        }

        /// <summary>The camera ends where it goes; the callback hears it has finished.</summary>
        public void AnimateCamera(CameraUpdate update, int durationMs, ICancelableCallback callback)
        {
            Camera = update;
            if (callback != null)
                Loop.PostDelayed(callback.OnFinish, durationMs);
        }

        public void AnimateCamera(CameraUpdate update)
        {
            Camera = update;
        }

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker("m" + Markers.Count, options) { Map = this };
            Markers.Add(marker);
            return marker;
        }

        public Polyline AddPolyline(PolylineOptions options)
        {
            var line = new Polyline(options);
            Polylines.Add(line);
            return line;
        }

        public interface IOnInfoWindowClickListener
        {
            void OnInfoWindowClick(Marker p0);
        }

        public interface IOnMarkerClickListener
        {
            bool OnMarkerClick(Marker p0);
        }

        public interface ICancelableCallback
        {
            void OnCancel();
            void OnFinish();
        }
    }

    public sealed class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(LatLng target, float zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        internal LatLng Target { get; private set; }

        internal float Zoom { get; private set; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom)
        {
            return new CameraUpdate(latLng, zoom);
        }
    }
}
