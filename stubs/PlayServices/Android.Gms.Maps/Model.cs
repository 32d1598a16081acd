// Stand-in for Google Play Services' maps: positions, markers and polylines and their options.
using System.Collections.Generic;
using System.Globalization;

namespace Android.Gms.Maps.Model
{
    public sealed class LatLng : Java.Lang.Object
    {
        public readonly double Latitude;
        public readonly double Longitude;

        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public override string ToString()
        {
            return Latitude.ToString(CultureInfo.InvariantCulture) + "," + Longitude.ToString(CultureInfo.InvariantCulture);
        }
    }

    public sealed class MarkerOptions : Java.Lang.Object
    {
        internal LatLng Position;
        internal string Title;
        internal string Snippet;

        public MarkerOptions SetPosition(LatLng latlng)
        {
            Position = latlng;
            return this;
        }

        public MarkerOptions SetTitle(string title)
        {
            Title = title;
            return this;
        }

        public MarkerOptions SetSnippet(string snippet)
        {
            Snippet = snippet;
            return this;
        }
    }

    public sealed class Marker : Java.Lang.Object
    {
        internal Marker(string id, MarkerOptions options)
        {
            Id = id;
            Position = options.Position;
            Title = options.Title;
            Snippet = options.Snippet;
        }

        public string Id { get; private set; }

        public LatLng Position { get; private set; }

        public string Title { get; private set; }

        public string Snippet { get; private set; }

        internal GoogleMap Map;

        public void Remove()
        {
            Map.Markers.Remove(this);
        }
    }

    public sealed class PolylineOptions : Java.Lang.Object
    {
        internal readonly List<LatLng> Points = new List<LatLng>();
        internal float Width = 10;
        internal int Color;

        public PolylineOptions Add(LatLng point)
        {
            Points.Add(point);
            return this;
        }

        public PolylineOptions InvokeWidth(float width)
        {
            Width = width;
            return this;
        }

        public PolylineOptions InvokeColor(int color)
        {
            Color = color;
            return this;
        }
    }

    public sealed class Polyline : Java.Lang.Object
    {
        internal Polyline(PolylineOptions options)
        {
            Points = options.Points.ToArray();
        }

        public IList<LatLng> Points { get; private set; }
    }
}
