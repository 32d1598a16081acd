// Stand-in for the Android platform: the Java exceptions that Android's calls throw.
using System;

namespace Java.Lang
{
    public class Throwable : Exception
    {
        public Throwable(string message) : base(message)
        {
        }
    }

    public class IllegalStateException : Throwable
    {
        public IllegalStateException(string message) : base(message)
        {
        }
    }

    public class RuntimeException : Throwable
    {
        public RuntimeException(string message) : base(message)
        {
        }
    }

    public class NoClassDefFoundError : Throwable
    {
        public NoClassDefFoundError(string message) : base(message)
        {
        }
    }
}
