// Stand-in for the Android platform: java.lang.Object, the base of every Java-side type. A binding's
// wrapper holds the JNI handle of its Java-side object; any other object is its own Java side, and
// gets a handle when one is first asked for (as when it is handed to Java).
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject, IDisposable
    {
        IntPtr handle;
        readonly bool wrapper;

        public Object()
        {
        }

        protected Object(IntPtr javaReference, JniHandleOwnership transfer)
        {
            wrapper = true;
            SetHandle(javaReference, transfer);
        }

        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero && !wrapper)
                    handle = JNIEnv.HandleOf(this);
                return handle;
            }
        }

        protected virtual IntPtr ThresholdClass
        {
            get { return IntPtr.Zero; }
        }

        protected virtual Type ThresholdType
        {
            get { return typeof(Object); }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            if (value != IntPtr.Zero)
                JNIEnv.Wrap(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return JNIEnv.GetObject<T>(handle);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return JNIEnv.GetObject<T>(handle);
        }

        /// <summary>A text handed to the Java side, as Xamarin converts it.</summary>
        public static implicit operator Object(string value)
        {
            return value == null ? null : new String(value);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
