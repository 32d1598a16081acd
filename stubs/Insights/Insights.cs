// Stand-in for Xamarin.Insights (analytics and crash reports): what the app identifies, tracks and
// reports is recorded in StandIn.Analytics, and nothing is sent.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Xamarin
{
    public enum ReportSeverity
    {
        Warning,
        Error,
    }

    public static class Insights
    {
        public static void Initialize(string apiKey, Context appContext)
        {
            StandIn.Analytics.Record("initialize " + apiKey);
        }

        public static void Identify(string uid, IDictionary<string, string> table)
        {
            StandIn.Analytics.Record("identify " + uid + StandIn.Analytics.Describe(table));
        }

        public static void Track(string trackIdentifier, IDictionary<string, string> table = null)
        {
            StandIn.Analytics.Record("track " + trackIdentifier + StandIn.Analytics.Describe(table));
        }

        public static void Report(Exception exception = null, ReportSeverity warningLevel = ReportSeverity.Error)
        {
            StandIn.Analytics.Record("report " + warningLevel + " " + exception);
        }
    }
}

namespace StandIn
{
    /// <summary>What the app sent to its analytics and crash reports, one line an entry.</summary>
    public static class Analytics
    {
        public static readonly List<string> Records = new List<string>();

        internal static void Record(string entry)
        {
            lock (Records)
                Records.Add(entry);
        }

        internal static string Describe(IDictionary<string, string> table)
        {
            return table == null ? "" : " " + string.Join(", ", table.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
