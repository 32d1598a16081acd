// Stand-in for the Android platform: android.content.res.AssetManager, reading the app's assets
// (embedded in its assembly under Assets/).
using System.IO;

namespace Android.Content.Res
{
    public sealed class AssetManager : Java.Lang.Object
    {
        readonly StandIn.AppResources app;

        internal AssetManager(StandIn.AppResources app)
        {
            this.app = app;
        }

        public Stream Open(string fileName)
        {
            var stream = app.Open("Assets/" + fileName);
            if (stream == null)
                throw new FileNotFoundException(fileName);
            return stream;
        }

        /// <summary>A descriptor of the asset's bytes, as a media player takes it.</summary>
        public AssetFileDescriptor OpenFd(string fileName)
        {
            using (var stream = Open(fileName))
                return new AssetFileDescriptor(new Java.IO.FileDescriptor(fileName), stream.Length);
        }
    }

    public class AssetFileDescriptor : Java.Lang.Object
    {
        internal AssetFileDescriptor(Java.IO.FileDescriptor fd, long length)
        {
            FileDescriptor = fd;
            Length = length;
        }

        public Java.IO.FileDescriptor FileDescriptor { get; private set; }

        public long StartOffset
        {
            get { return 0; }
        }

        public long Length { get; private set; }
    }
}
