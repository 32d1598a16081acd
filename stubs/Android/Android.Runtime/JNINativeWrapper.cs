// Stand-in for the Android platform: wraps a callback that Java calls. Exceptions go to the caller.
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }
}
