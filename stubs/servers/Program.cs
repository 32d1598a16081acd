// Stand-ins for the servers the apps talk to. Each server is a class with [Server("name")] and a
// static Run(string[] args) that serves until the process ends:
//   dotnet run --project stubs/servers -- <name> [arguments]
using System;
using System.Linq;
using System.Reflection;

[AttributeUsage(AttributeTargets.Class)]
public sealed class ServerAttribute : Attribute
{
    public ServerAttribute(string name)
    {
        Name = name;
    }

    public string Name { get; private set; }
}

static class Program
{
    static int Main(string[] args)
    {
        var servers = typeof(Program).Assembly.GetTypes()
            .Select(t => new { Type = t, Server = t.GetCustomAttribute<ServerAttribute>() })
            .Where(s => s.Server != null)
            .ToList();
        var server = args.Length > 0 ? servers.FirstOrDefault(s => s.Server.Name == args[0]) : null;
        if (server == null)
        {
            Console.Error.WriteLine("usage: Servers <" + string.Join("|", servers.Select(s => s.Server.Name)) + "> [arguments]");
            return 2;
        }
        server.Type.GetMethod("Run", BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { args.Skip(1).ToArray() });
        return 0;
    }
}
