// Stand-in for the Android platform: android.content.BroadcastReceiver. The stand-in creates the
// receiver an intent names and runs it when that broadcast is sent (an alarm's pending intent).
using System;

namespace Android.Content
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}
