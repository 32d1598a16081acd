// Stand-in for the statistics server that Ice (006) posts to at its start: POST /ice/uplstats with
// the player's statistics as XML (<IceStatistics>, one element a value). It stores each upload it
// receives, its values by name, and prints it. The game's host name stays: it reaches this server
// as its HTTP proxy (http_proxy=http://127.0.0.1:<port>, which .NET honours), so any host is
// answered by path.
//   dotnet run --project stubs/servers -- stats [port; 8006 if none, 0 for a free one]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

[Server("stats")]
public sealed class StatsServer : IDisposable
{
    readonly TcpListener listener;
    readonly List<Dictionary<string, string>> uploads = new List<Dictionary<string, string>>();

    public StatsServer(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(Serve) { IsBackground = true, Name = "stats" }.Start();
    }

    public int Port
    {
        get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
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

    public void Dispose()
    {
        listener.Stop();
    }

    void Serve()
    {
        while (true)
        {
            TcpClient client;
            try
            {
                client = listener.AcceptTcpClient();
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                return;
            }
            ThreadPool.QueueUserWorkItem(_ => Answer(client));
        }
    }

    /// <summary>One request: its request line names the address (whole, as a proxy is asked, or its path).</summary>
    void Answer(TcpClient client)
    {
        using (client)
        using (var stream = client.GetStream())
        {
            var request = Line(stream).Split(' ');
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (var line = Line(stream); line.Length > 0; line = Line(stream))
                headers[line.Substring(0, Math.Max(0, line.IndexOf(':')))] = line.Substring(line.IndexOf(':') + 1).Trim();
            if (headers.TryGetValue("Expect", out string expect) && expect == "100-continue")
                Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
            var body = new byte[headers.TryGetValue("Content-Length", out string length) ? int.Parse(length) : 0];
            for (int read = 0, n = 1; read < body.Length && n > 0; read += n)
                n = stream.Read(body, read, body.Length - read);
            var status = request.Length < 2 ? "400 Bad Request"
                : new Uri(new Uri("http://127.0.0.1/"), request[1]).AbsolutePath != "/ice/uplstats" ? "404 Not Found"
                : request[0] != "POST" ? "405 Method Not Allowed"
                : Store(body) ? "200 OK" : "400 Bad Request";
            Write(stream, "HTTP/1.1 " + status + "\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
        }
    }

    bool Store(byte[] body)
    {
        XElement statistics;
        try
        {
            using (var reader = new StreamReader(new MemoryStream(body), Encoding.UTF8))
                statistics = XDocument.Load(reader).Root;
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

    static string Line(Stream stream)
    {
        var line = new StringBuilder();
        for (var b = stream.ReadByte(); b >= 0 && b != '\n'; b = stream.ReadByte())
            if (b != '\r')
                line.Append((char)b);
        return line.ToString();
    }

    static void Write(Stream stream, string text)
    {
        var bytes = Encoding.ASCII.GetBytes(text);
        stream.Write(bytes, 0, bytes.Length);
    }
}
