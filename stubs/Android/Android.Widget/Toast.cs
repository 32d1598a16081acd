// Stand-in for the Android platform: android.widget.Toast; the device reports its text.
using Android.Content;
using StandIn;

namespace Android.Widget
{
    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            return new Toast(context.GetString(resId));
        }

        public void SetGravity(Android.Views.GravityFlags gravity, int xOffset, int yOffset)
        {
        }

        public void Show()
        {
            Device.Report("toast: " + text);
        }
    }
}
