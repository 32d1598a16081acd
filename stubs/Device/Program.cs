// The stand-in device: starts the named app's launcher activity on the Android stand-in, prints the
// screen and what the device shows or plays, and takes commands from standard input:
//   screen | tap <id> | long <id> | type <id> <text> | back | wait <seconds> | quit
// (and the commands the other parts of the stand-in add). <id> is a view's id name, or its text.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: Device <Project>");
            return 2;
        }
        // The apps are referenced by this program; load them so that one can be found by name.
        foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
        {
            try { Assembly.LoadFrom(file); }
            catch (BadImageFormatException) { }
        }
        var app = args[0];
        var folder = app.IndexOf('_') > 0 && char.IsDigit(app[0]) ? app.Substring(app.IndexOf('_') + 1) : app;
        StandIn.Device.Output = Console.Out;
        StandIn.Device.Start(folder);
        Console.Write(StandIn.Device.Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "quit")
                break;
            if (line.Length == 0)
                continue;
            try
            {
                var shown = StandIn.Device.Command(line);
                if (shown != null)
                    Console.Write(shown);
                else if (line.Split(' ')[0] != "wait")
                    Console.Write(StandIn.Device.Screen());
            }
            catch (Exception e)
            {
                Console.WriteLine("! " + e.Message);
            }
        }
        StandIn.Device.Stop();
        return 0;
    }
}
