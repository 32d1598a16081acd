// Stand-in for the Android platform: Xamarin's hook for an exception that reaches the UI loop
// unhandled; the device raises it before it stops the app.
using System;

namespace Android.Runtime
{
    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }

        public bool Handled { get; set; }
    }

    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        internal static void Raise(Exception exception)
        {
            var handler = UnhandledExceptionRaiser;
            if (handler != null)
                handler(null, new RaiseThrowableEventArgs(exception));
        }
    }
}
