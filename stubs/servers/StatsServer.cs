// Stand-in for the statistics server that Ice (006) posts to at its start: POST /ice/uplstats with
// the player's statistics as XML (<IceStatistics>, one element a value). It stores each upload it
// receives, its values by name, and prints it. The game's host name stays: it reaches this server
// as its HTTP proxy (http_proxy=http://127.0.0.1:<port>, which .NET honours), so any host is
// answered by path.
//   dotnet run --project stubs/servers -- stats [port; 8006 if none, 0 for a free one]
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

[Server("stats")]
public sealed class StatsServer : HttpServer
{
    readonly List<Dictionary<string, string>> uploads = new List<Dictionary<string, string>>();

    public StatsServer(int port) : base(port)
    {
    }

    public static void Run(string[] args)
    {
        var server = new StatsServer(args.Length > 0 ? int.Parse(args[0]) : 8006);
        Console.WriteLine("statistics server on 127.0.0.1:" + server.Port);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>The uploads stored so far, in the order they came: each value by its element's name.</summary>
    public List<Dictionary<string, string>> Uploads
    {
        get { lock (uploads) return uploads.ToList(); }
    }

    protected override (int status, string reply) Answer(string method, Uri url, string body)
    {
        return url.AbsolutePath != "/ice/uplstats" ? (404, "")
            : method != "POST" ? (405, "")
            : Store(body) ? (200, "") : (400, "");
    }

    bool Store(string body)
    {
        XElement statistics;
        try
        {
            statistics = XDocument.Parse(body).Root;
        }
        catch (XmlException)
        {
            return false;
        }
        var upload = statistics.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
        lock (uploads)
            uploads.Add(upload);
        Console.WriteLine("statistics: " + string.Join(", ", upload.Select(pair => pair.Key + "=" + pair.Value)));
        return true;
    }
}
