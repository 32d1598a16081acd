// Stand-in for the Android platform: android.app.PendingIntent. As on Android, there is one pending
// intent for each kind, request code and target (extras don't count): asking again gives the kept
// one, and UpdateCurrent gives it the new intent's extras. Sending it runs the receiver or starts
// the activity.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.App
{
    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 134217728,
        CancelCurrent = 268435456,
        NoCreate = 536870912,
        OneShot = 1073741824,
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        static readonly List<PendingIntent> kept = new List<PendingIntent>();

        readonly bool broadcast;
        readonly int requestCode;
        Intent intent;

        PendingIntent(bool broadcast, int requestCode, Intent intent)
        {
            this.broadcast = broadcast;
            this.requestCode = requestCode;
            this.intent = intent;
        }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return Get(false, requestCode, intent, flags);
        }

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return Get(true, requestCode, intent, flags);
        }

        static PendingIntent Get(bool broadcast, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            lock (kept)
            {
                var same = kept.FirstOrDefault(p => p.broadcast == broadcast && p.requestCode == requestCode
                    && p.intent.ActivityType == intent.ActivityType && p.intent.Action == intent.Action && Convert.ToString(p.intent.Data) == Convert.ToString(intent.Data));
                if (same == null)
                    kept.Add(same = new PendingIntent(broadcast, requestCode, intent));
                else if ((flags & PendingIntentFlags.UpdateCurrent) != 0)
                    same.intent = intent;
                return same;
            }
        }

        /// <summary>What it goes to, as a person would name it: the receiver or activity, or the action.</summary>
        internal string Target
        {
            get { return intent.ActivityType != null ? intent.ActivityType.Name : intent.Action; }
        }

        /// <summary>What the system does when it goes off (on the UI thread): the receiver gets the broadcast, or the activity starts.</summary>
        internal void Send()
        {
            if (broadcast)
                ((BroadcastReceiver)Activator.CreateInstance(intent.ActivityType)).OnReceive(Application.Context, intent);
            else
                Application.Context.StartActivity(intent);
        }
    }
}
