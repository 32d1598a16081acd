// Stand-in for the Android platform: android.app.Fragment, the base of a bound fragment (the wallet
// fragment), whose wrapper holds the JNI handle of its Java side.
using System;
using Android.Runtime;

namespace Android.App
{
    public class Fragment : Java.Lang.Object
    {
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
