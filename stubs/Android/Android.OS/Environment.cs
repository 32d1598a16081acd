// Stand-in for the Android platform: android.os.Environment. The stand-in device's shared (external)
// storage is the folder "sdcard" beside the apps' data folders.
using System.IO;
using StandIn;

namespace Android.OS
{
    public static class Environment
    {
        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                var path = Path.Combine(Device.DataRoot, "sdcard");
                Directory.CreateDirectory(path);
                return new Java.IO.File(path);
            }
        }
    }
}
