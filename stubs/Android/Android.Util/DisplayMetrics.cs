// Stand-in for the Android platform: android.util.DisplayMetrics of the stand-in screen.
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels = 720;
        public int HeightPixels = 1280;
        public float Density = 2f;
    }
}
