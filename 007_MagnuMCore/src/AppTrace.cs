/*
 * Filters log messages and forwards them to MvvmCross tagged tracing. A message goes out only when
 * its level is at or above the shared static TraceLevel and the message is non-empty. Warning and
 * Error use the fixed tag "App".
 */
using Cirrious.CrossCore.Platform;
using System;

namespace MagnuM.Core
{
    public static class AppTrace
    {
        private const string _tag = "App";
        public static MvxTraceLevel TraceLevel;

        public static void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
            // Levels that come below TraceLevel in enum order are dropped here.
            if (level < TraceLevel)
            {
                return;
            }

            if (!String.IsNullOrEmpty(message))
            {
                MvxTrace.TaggedTrace(level, tag, message.Replace("\0", string.Empty), args);
            }
        }

        public static void Trace(string message, params object[] args)
        {
        }

        public static void Warning(string message, params object[] args)
        {
            Trace(MvxTraceLevel.Warning, _tag, message, args);
        }

        public static void Error(string message, params object[] args)
        {
            Trace(MvxTraceLevel.Error, _tag, message, args);
        }
    }
}
