// Stand-in for the Android platform: android.content.pm.PackageManager, answering about the running
// app as its manifest would: its label is its launcher's, its version code its assembly's major version.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using StandIn;

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
    }

    public class PackageManager : Java.Lang.Object
    {
        internal PackageManager()
        {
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
