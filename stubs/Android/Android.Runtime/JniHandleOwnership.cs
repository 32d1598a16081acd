// Stand-in for the Android platform: who owns a JNI handle handed to a wrapper's constructor.
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }
}
