// Stand-in for the Android platform: java.io.FileDescriptor; on the stand-in it names the asset it
// was opened on.
namespace Java.IO
{
    public sealed class FileDescriptor : Java.Lang.Object
    {
        internal readonly string Path;

        internal FileDescriptor(string path)
        {
            Path = path;
        }
    }
}
