// Stand-in for the Android platform: the package manager, which tells what on the device answers
// an intent: the app's own activities and the stand-in device's apps (the camera...).
using System.Collections.Generic;
using Android.Content;

namespace Android.Content.PM
{
    public enum PackageInfoFlags
    {
        MatchDefaultOnly = 65536,
    }

    public class ResolveInfo : Java.Lang.Object
    {
    }

    public class PackageManager : Java.Lang.Object
    {
        internal PackageManager()
        {
        }

        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            var found = new List<ResolveInfo>();
            if (intent.ActivityType != null || StandIn.Device.Answers(intent.Action))
                found.Add(new ResolveInfo());
            return found;
        }
    }
}
