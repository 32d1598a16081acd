// Stand-in for the Android platform: a managed object with a Java side, named by its JNI handle.
namespace Android.Runtime
{
    public interface IJavaObject
    {
        System.IntPtr Handle { get; }
    }
}
