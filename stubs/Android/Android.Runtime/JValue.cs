// Stand-in for the Android platform: one argument of a JNI call, a primitive or an object reference.
using System;

namespace Android.Runtime
{
    public struct JValue
    {
        readonly object primitive;
        readonly IntPtr reference;
        readonly bool isReference;

        public JValue(int value)
        {
            primitive = value;
            reference = IntPtr.Zero;
            isReference = false;
        }

        public JValue(bool value)
        {
            primitive = value;
            reference = IntPtr.Zero;
            isReference = false;
        }

        public JValue(IJavaObject value)
        {
            primitive = null;
            reference = value == null ? IntPtr.Zero : value.Handle;
            isReference = true;
        }

        /// <summary>The argument as the Java side gets it: the primitive, or the object the reference names.</summary>
        internal object Value
        {
            get { return isReference ? JNIEnv.Peer(reference) : primitive; }
        }
    }
}
