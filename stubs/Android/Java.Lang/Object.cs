// Stand-in for the Android platform: java.lang.Object, the base of every Java-side type.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Object()
        {
        }

        /// <summary>A wrapper of a Java object's handle; the stand-in has no Java side and keeps none.</summary>
        protected Object(IntPtr handle, JniHandleOwnership transfer)
        {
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
