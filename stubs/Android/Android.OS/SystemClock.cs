// Stand-in for the Android platform: android.os.SystemClock; the machine's uptime stands for the
// device's time since boot.
using System;

namespace Android.OS
{
    public static class SystemClock
    {
        public static long ElapsedRealtime()
        {
            return System.Environment.TickCount64;
        }
    }
}
