// Stand-in for the Android platform: android.app.AlarmManager. The device records each alarm (one
// for each pending intent, as on Android) and reports it; nobody waits days on the stand-in, so the
// runner's `alarm` command makes the next alarm go off now, which sends its pending intent.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using StandIn;

namespace Android.App
{
    public enum AlarmType
    {
        RtcWakeup = 0,
        Rtc = 1,
        ElapsedRealtimeWakeup = 2,
        ElapsedRealtime = 3,
    }

    [Hooks]
    public class AlarmManager : Java.Lang.Object
    {
        static readonly List<(AlarmType type, long at, PendingIntent operation)> alarms = new List<(AlarmType, long, PendingIntent)>();
        static readonly bool firing = Device.AddCommand("alarm", Fire);
        internal static readonly AlarmManager Instance = new AlarmManager();

        AlarmManager()
        {
        }

        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
        {
            var alarm = (type, triggerAtMillis, operation);
            lock (alarms)
            {
                alarms.RemoveAll(a => a.operation == operation);
                alarms.Add(alarm);
            }
            Device.Report("alarm set: in " + TimeSpan.FromSeconds(Math.Round(Left(alarm) / 1000.0)) + " for " + operation.Target);
        }

        /// <summary>Milliseconds until an alarm goes off, on its own clock.</summary>
        static long Left((AlarmType type, long at, PendingIntent operation) alarm)
        {
            var elapsed = alarm.type == AlarmType.ElapsedRealtime || alarm.type == AlarmType.ElapsedRealtimeWakeup;
            return alarm.at - (elapsed ? SystemClock.ElapsedRealtime() : DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
        }

        static string Fire(string[] words)
        {
            (AlarmType type, long at, PendingIntent operation) next;
            lock (alarms)
            {
                if (alarms.Count == 0)
                    throw new ArgumentException("no alarm is set");
                next = alarms.OrderBy(Left).First();
                alarms.Remove(next);
            }
            Device.Report("alarm goes off: " + next.operation.Target);
            Device.Run(next.operation.Send);
            return null;
        }
    }
}
