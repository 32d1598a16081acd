// Stand-in for the Android platform: android.os.Build, describing the stand-in device.
namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Kitkat = 19,
        Lollipop = 21,
    }

    public static class Build
    {
        public static string Model = "StandIn";
        public static string Brand = "StandIn";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt = BuildVersionCodes.Lollipop;
        }
    }
}
