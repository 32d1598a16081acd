// Stand-in for the build server that 002 (BarChart) reads: its settings file and its build list
// pages, served on 127.0.0.1 from a data file that is read again at each request, so a change to
// the file changes the pages. The app's host names stay: it reaches this server as its HTTP proxy
// (http_proxy=http://127.0.0.1:<port>, which .NET honours), so any host is answered by path.
//   dotnet run --project stubs/servers -- buildlist <data file> [port; 8002 if none, 0 for a free one]
// The data file: a line [settings], then the lines of the settings file (a line "noads" turns the
// app's ads off); a line [builds], then one line per build, newest first, its cells separated by
// tabs: revision, author, time, android, windows, linux, commit. An empty cell shows as &nbsp;, as
// a platform with no build does. The builds under a line [older builds] are on the full list only.
//   /applications/buildbot/settings.txt   the settings lines
//   /ppsspp/index.php                      the build list: three heading rows, then the [builds]
//   /ppsspp/index.php?m=fulllist           the full list: the [builds], then the [older builds]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

[Server("buildlist")]
public sealed class BuildListServer : HttpServer
{
    readonly string dataFile;

    public BuildListServer(string dataFile, int port) : base(port)
    {
        this.dataFile = dataFile;
    }

    public static void Run(string[] args)
    {
        if (args.Length == 0)
        {
            Console.Error.WriteLine("usage: buildlist <data file> [port]");
            return;
        }
        var server = new BuildListServer(args[0], args.Length > 1 ? int.Parse(args[1]) : 8002);
        Console.WriteLine("build list server on 127.0.0.1:" + server.Port + ", from " + Path.GetFullPath(args[0]));
        Thread.Sleep(Timeout.Infinite);
    }

    protected override (int status, string reply) Answer(string method, Uri url, string body)
    {
        var page = Page(url);
        return page == null ? (404, "not found\n") : (200, page);
    }

    protected override string ContentType(Uri url)
    {
        return url.AbsolutePath == "/ppsspp/index.php" ? "text/html" : "text/plain";
    }

    string Page(Uri address)
    {
        var data = Read();
        switch (address.AbsolutePath)
        {
            case "/applications/buildbot/settings.txt":
                return string.Concat(data["[settings]"].Select(line => line + "\n"));
            case "/ppsspp/index.php":
                var full = address.Query.TrimStart('?').Split('&').Contains("m=fulllist");
                return Table(full ? "Full list" : "Build list", full ? "index.php" : "index.php?m=fulllist", full ? "recent builds" : "full list",
                    full ? data["[builds]"].Concat(data["[older builds]"]) : data["[builds]"]);
            default:
                return null;
        }
    }

    static string Table(string title, string link, string linkText, IEnumerable<string> builds)
    {
        var page = new StringBuilder("<html><head><title>" + title + "</title></head><body>\n<table>\n");
        page.Append("<tr><th colspan=\"7\">" + title + "</th></tr>\n");
        page.Append("<tr><td colspan=\"7\"><a href=\"" + link + "\">" + linkText + "</a></td></tr>\n");
        page.Append("<tr>" + string.Concat("revision author time android windows linux commit".Split(' ').Select(h => "<th>" + h + "</th>")) + "</tr>\n");
        foreach (var build in builds)
            page.Append("<tr>" + string.Concat(build.Split('\t').Select(cell => "<td>" + (cell.Trim().Length == 0 ? "&nbsp;" : Encode(cell.Trim())) + "</td>")) + "</tr>\n");
        return page.Append("</table>\n</body></html>\n").ToString();
    }

    static string Encode(string text)
    {
        return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
    }

    /// <summary>The data file's sections, by their heading line; a section not in the file is empty.</summary>
    Dictionary<string, List<string>> Read()
    {
        var sections = new Dictionary<string, List<string>> { { "[settings]", new List<string>() }, { "[builds]", new List<string>() }, { "[older builds]", new List<string>() } };
        List<string> section = null;
        foreach (var line in File.ReadAllLines(dataFile))
        {
            if (sections.ContainsKey(line.Trim()))
                section = sections[line.Trim()];
            else if (section != null && line.Trim().Length > 0)
                section.Add(line);
        }
        return sections;
    }
}
