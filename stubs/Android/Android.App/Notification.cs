// Stand-in for the Android platform: android.app.Notification and NotificationManager. The device
// reports a notification when it is posted and shows it over the screen; the runner's
// `notification` command taps the newest one, which sends its content intent (and removes it when
// it cancels itself).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using StandIn;

namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        internal string ContentTitle;
        internal string ContentText;
        internal Android.Net.Uri Sound;
        internal int SmallIcon;
        internal bool AutoCancel;
        internal PendingIntent ContentIntent;

        internal string Describe()
        {
            return ContentTitle + ": " + ContentText + (Sound != null ? " (sound " + Sound + ")" : "");
        }
    }

    [Hooks]
    public class NotificationManager : Java.Lang.Object
    {
        static readonly List<(int id, Notification notification)> shown = new List<(int, Notification)>();
        static readonly bool described = Device.AddOverlay(Describe);
        static readonly bool tapping = Device.AddCommand("notification", Tap);
        internal static readonly NotificationManager Instance = new NotificationManager();

        NotificationManager()
        {
        }

        public void Notify(int id, Notification notification)
        {
            lock (shown)
            {
                shown.RemoveAll(n => n.id == id);
                shown.Add((id, notification));
            }
            Device.Report("notification: " + notification.Describe());
        }

        static void Describe(StringBuilder screen)
        {
            lock (shown)
                foreach (var n in shown)
                    screen.AppendLine("  <notification> " + n.notification.Describe());
        }

        static string Tap(string[] words)
        {
            Notification notification;
            lock (shown)
            {
                if (shown.Count == 0)
                    throw new ArgumentException("no notification");
                var newest = shown.Last();
                notification = newest.notification;
                if (notification.AutoCancel)
                    shown.Remove(newest);
            }
            if (notification.ContentIntent != null)
                Device.Run(notification.ContentIntent.Send);
            return null;
        }
    }
}
