// Part of the server stand-ins: a small HTTP server on 127.0.0.1 that hands each request to its
// subclass, one at a time. It also answers requests sent to it as a proxy (absolute URLs).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

public abstract class HttpServer : IDisposable
{
    readonly HttpListener listener = new HttpListener();

    protected HttpServer(int port)
    {
        Port = port;
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        new Thread(Serve) { IsBackground = true, Name = GetType().Name }.Start();
    }

    public int Port { get; private set; }

    /// <summary>Answers one request: the status code and the JSON body.</summary>
    protected abstract (int status, string json) Answer(string method, Uri url, string body);

    void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (HttpListenerException) { return; }
            catch (ObjectDisposedException) { return; }
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            var (status, json) = Answer(context.Request.HttpMethod, context.Request.Url, body);
            var bytes = Encoding.UTF8.GetBytes(json ?? "");
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    /// <summary>Serves until the process ends.</summary>
    protected void Wait()
    {
        Console.WriteLine(GetType().Name + " on http://127.0.0.1:" + Port + "/");
        Thread.Sleep(Timeout.Infinite);
    }

    public void Dispose()
    {
        listener.Close();
    }
}
