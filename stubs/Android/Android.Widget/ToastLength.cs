// Stand-in for the Android platform: android.widget.Toast durations.
namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }
}
