// Stand-in for the Android platform: android.animation. 002 names the namespace and calls nothing
// in it; this type only makes the namespace.
namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
    }
}
