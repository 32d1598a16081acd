// Stand-in for the Android platform: the package manager, which tells what on the device answers
// an intent: the app's own activities and the stand-in device's apps (the camera...); and about the
// running app as its manifest would: its label is its launcher's, its version code its assembly's
// major version.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using StandIn;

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

        public ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags)
        {
            return new ApplicationInfo();
        }

        public string GetApplicationLabel(ApplicationInfo info)
        {
            var launcher = Device.App.GetTypes().Select(t => t.GetCustomAttribute<ActivityAttribute>()).FirstOrDefault(a => a != null && a.MainLauncher);
            return launcher != null && launcher.Label != null ? AppResources.Of(Device.App).Text(launcher.Label) : Device.PackageName;
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            return new PackageInfo { VersionCode = Device.App.GetName().Version.Major };
        }
    }

    public class ApplicationInfo : Java.Lang.Object
    {
    }

    public class PackageInfo : Java.Lang.Object
    {
        public int VersionCode { get; internal set; }
    }
}
