// Stand-in for the Android platform: android.os.Vibrator. The stand-in device reports each vibration.
using StandIn;

namespace Android.OS
{
    public class Vibrator : Java.Lang.Object
    {
        internal Vibrator()
        {
        }

        public bool HasVibrator
        {
            get { return true; }
        }

        public void Vibrate(long milliseconds)
        {
            Device.Report("vibrates " + milliseconds + " ms");
        }
    }
}
