// Part of the server stand-ins: a small HTTP server on 127.0.0.1 that hands each request to its
// subclass. It answers by path whatever the host, so it also serves requests sent to it as a proxy
// (absolute URLs): that is how the apps' own host names reach it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

public abstract class HttpServer : IDisposable
{
    readonly TcpListener listener;

    /// <summary>Listens on the port (0 for a free one).</summary>
    protected HttpServer(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(Serve) { IsBackground = true, Name = GetType().Name }.Start();
    }

    public int Port
    {
        get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
    }

    /// <summary>Answers one request: the status code and the body.</summary>
    protected abstract (int status, string reply) Answer(string method, Uri url, string body);

    /// <summary>The type of the body answered for an address.</summary>
    protected virtual string ContentType(Uri url)
    {
        return "application/json";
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
            var url = request.Length < 2 ? null : new Uri(new Uri("http://127.0.0.1:" + Port + "/"), request[1]);
            var (status, text) = url == null ? (400, "") : Answer(request[0], url, new StreamReader(new MemoryStream(body), Encoding.UTF8).ReadToEnd());
            var content = Encoding.UTF8.GetBytes(text ?? "");
            var reason = status == 200 ? "OK" : Regex.Replace(((HttpStatusCode)status).ToString(), "(?<=.)([A-Z])", " $1");
            Write(stream, "HTTP/1.1 " + status + " " + reason + "\r\nContent-Type: " + (url == null ? "text/plain" : ContentType(url))
                + "; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(content, 0, content.Length);
        }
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

    /// <summary>Serves until the process ends.</summary>
    protected void Wait()
    {
        Console.WriteLine(GetType().Name + " on http://127.0.0.1:" + Port + "/");
        Thread.Sleep(Timeout.Infinite);
    }

    public void Dispose()
    {
        listener.Stop();
    }
}
