// Stand-in for the Android platform: android.util.Base64 (standard alphabet) and android.util.Log,
// whose lines the device keeps out of the screen.
using System;

namespace Android.Util
{
    [Flags]
    public enum Base64Flags
    {
        Default = 0,
    }

    public static class Base64
    {
        public static byte[] Decode(string str, Base64Flags flags)
        {
            return Convert.FromBase64String(str);
        }

        public static string EncodeToString(byte[] input, Base64Flags flags)
        {
            return Convert.ToBase64String(input);
        }
    }

    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            return 0;
        }
    }
}
