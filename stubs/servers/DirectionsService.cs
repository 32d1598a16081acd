// Stand-in for the directions web service that the task app (009, TaskPlus) asks for routes:
// GET /maps/api/directions/json?origin=lat,lng&destination=lat,lng[&mode=...]. The route it
// computes runs north or south to the destination's latitude, then east or west to it: one leg of
// up to two steps, each with its start and end location.
//   dotnet run --project stubs/servers -- directions [port]   (port 9019 by default)
using System;
using System.Globalization;
using System.Text.Json.Nodes;
using System.Web;

[Server("directions")]
public sealed class DirectionsService : HttpServer
{
    public DirectionsService(int port) : base(port)
    {
    }

    public static void Run(string[] args)
    {
        new DirectionsService(args.Length > 0 ? int.Parse(args[0]) : 9019).Wait();
    }

    protected override (int status, string reply) Answer(string method, Uri url, string body)
    {
        if (url.AbsolutePath != "/maps/api/directions/json")
            return (404, "{\"error\":\"no such resource\"}");
        var query = HttpUtility.ParseQueryString(url.Query);
        var origin = Point(query["origin"]);
        var destination = Point(query["destination"]);
        if (origin == null || destination == null)
            return (400, new JsonObject { ["status"] = "INVALID_REQUEST", ["routes"] = new JsonArray() }.ToJsonString());
        var corner = new[] { destination[0], origin[1] };
        var steps = new JsonArray();
        foreach (var (from, to) in new[] { (origin, corner), (corner, destination) })
            if (from[0] != to[0] || from[1] != to[1])
                steps.Add(new JsonObject
                {
                    ["start_location"] = Location(from),
                    ["end_location"] = Location(to),
                });
        var routes = new JsonArray();
        if (steps.Count > 0)
            routes.Add(new JsonObject { ["legs"] = new JsonArray(new JsonObject { ["steps"] = steps }) });
        Console.WriteLine("route " + query["origin"] + " -> " + query["destination"] + ": " + steps.Count + " steps");
        return (200, new JsonObject { ["status"] = steps.Count > 0 ? "OK" : "ZERO_RESULTS", ["routes"] = routes }.ToJsonString());
    }

    static double[] Point(string text)
    {
        var parts = (text ?? "").Split(',');
        double lat, lng;
        if (parts.Length != 2
            || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
            || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lng)
            || Math.Abs(lat) > 90 || Math.Abs(lng) > 180)
            return null;
        return new[] { lat, lng };
    }

    static JsonObject Location(double[] point)
    {
        return new JsonObject { ["lat"] = point[0], ["lng"] = point[1] };
    }
}
