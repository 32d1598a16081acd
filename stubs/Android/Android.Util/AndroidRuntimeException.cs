// Stand-in for the Android platform: android.util.AndroidRuntimeException.
namespace Android.Util
{
    public class AndroidRuntimeException : Java.Lang.Throwable
    {
        public AndroidRuntimeException(string message) : base(message)
        {
        }
    }
}
