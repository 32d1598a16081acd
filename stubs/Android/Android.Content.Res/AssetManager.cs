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
    }
}
