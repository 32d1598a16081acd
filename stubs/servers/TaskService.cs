// Stand-in for the task service that the task app (009, TaskPlus) sends its task histories to:
// POST /api/taskhistory with a history as JSON. It stores each one it receives, gives it the next
// RemoteId and answers with the stored copy.
//   dotnet run --project stubs/servers -- tasks [port]   (port 9009 by default)
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;

[Server("tasks")]
public sealed class TaskService : HttpServer
{
    readonly List<JsonObject> histories = new List<JsonObject>();

    public TaskService(int port) : base(port)
    {
    }

    public static void Run(string[] args)
    {
        new TaskService(args.Length > 0 ? int.Parse(args[0]) : 9009).Wait();
    }

    /// <summary>The histories stored so far, in the order they came.</summary>
    public List<JsonObject> Histories
    {
        get { lock (histories) return new List<JsonObject>(histories); }
    }

    protected override (int status, string reply) Answer(string method, Uri url, string body)
    {
        if (url.AbsolutePath != "/api/taskhistory")
            return (404, "{\"error\":\"no such resource\"}");
        if (method != "POST")
            return (405, "{\"error\":\"POST a history\"}");
        JsonObject history;
        try
        {
            history = JsonNode.Parse(body) as JsonObject;
        }
        catch (JsonException)
        {
            history = null;
        }
        if (history == null)
            return (400, "{\"error\":\"not a JSON object\"}");
        lock (histories)
        {
            history["RemoteId"] = histories.Count + 1;
            histories.Add(history);
        }
        Console.WriteLine("history " + history["RemoteId"] + ": task " + history["TaskId"] + " " + history["TaskName"] + ", status " + history["Status"]);
        return (200, history.ToJsonString());
    }
}
