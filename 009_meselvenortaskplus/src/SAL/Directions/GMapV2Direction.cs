using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Text.Json;
using Android.Content;
using Android.Gms.Maps.Model;

namespace me.selvenor.taskplus.SAL.Directions
{
    /// <summary>
    /// A route between two points from the directions service, at the address of the setting
    /// directions_service_url: its answer's first route, the points where its steps begin and end.
    /// </summary>
    public class GMapV2Direction
    {
        static readonly HttpClient Client = new HttpClient();

        LatLng _from;
        LatLng _to;
        int _mode;

        public interface DirecitonReceivedListener
        {
            void OnDirectionListReceived(IList<LatLng> mPointList);
        }

        /// <summary>Mode 1 drives, any other walks.</summary>
        public void setParams(LatLng from, LatLng to, int mode)
        {
            _from = from;
            _to = to;
            _mode = mode;
        }

        /// <summary>The route's points from start to end; null when there is none. Blocks: call it off the UI thread.</summary>
        public IList<LatLng> getPointList(Context context)
        {
            var url = context.GetString(Resource.String.directions_service_url)
                + "?origin=" + Text(_from) + "&destination=" + Text(_to) + "&mode=" + (_mode == 1 ? "driving" : "walking");
            string answer;
            try
            {
                answer = Client.GetStringAsync(url).GetAwaiter().GetResult();
            }
            catch (HttpRequestException)
            {
                return null;
            }
            using (var json = JsonDocument.Parse(answer))
            {
                var routes = json.RootElement.GetProperty("routes");
                if (routes.GetArrayLength() == 0)
                    return null;
                var points = new List<LatLng>();
                foreach (var leg in routes[0].GetProperty("legs").EnumerateArray())
                    foreach (var step in leg.GetProperty("steps").EnumerateArray())
                    {
                        if (points.Count == 0)
                            points.Add(Point(step.GetProperty("start_location")));
                        points.Add(Point(step.GetProperty("end_location")));
                    }
                return points;
            }
        }

        static string Text(LatLng point)
        {
            return point.Latitude.ToString(CultureInfo.InvariantCulture) + "," + point.Longitude.ToString(CultureInfo.InvariantCulture);
        }

        static LatLng Point(JsonElement location)
        {
            return new LatLng(location.GetProperty("lat").GetDouble(), location.GetProperty("lng").GetDouble());
        }
    }
}
