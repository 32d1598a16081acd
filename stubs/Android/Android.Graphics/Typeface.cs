// Stand-in for the Android platform: android.graphics. 002 names the namespace and calls nothing
// in it; this type only makes the namespace.
namespace Android.Graphics
{
    public class Typeface : Java.Lang.Object
    {
    }
}
