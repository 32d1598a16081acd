// Stand-in for the Android platform: android.os.Build, describing the stand-in device.
namespace Android.OS
{
    public static class Build
    {
        public static string Model = "StandIn";
        public static string Brand = "StandIn";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt = BuildVersionCodes.Kitkat;
        }
    }

    public enum BuildVersionCodes
    {
        Kitkat = 19,
    }
}
