// Stand-in for the Android platform: android.os.Environment. The shared external storage is the
// folder sdcard/ under the stand-in device's data root.
namespace Android.OS
{
    public static class Environment
    {
        public static string DirectoryPictures = "Pictures";

        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                var sdcard = new Java.IO.File(System.IO.Path.Combine(StandIn.Device.DataRoot, "sdcard"));
                sdcard.Mkdirs();
                return sdcard;
            }
        }

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(System.IO.Path.Combine(StandIn.Device.DataRoot, "sdcard", type));
        }
    }
}
