// Stand-in for the Android platform: android.graphics.Typeface; a font made from an asset file,
// which must be there. The device names it beside a text that uses it.
using Android.Content.Res;

namespace Android.Graphics
{
    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    public class Typeface : Java.Lang.Object
    {
        internal readonly string Name;

        Typeface(string name)
        {
            Name = name;
        }

        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            mgr.Open(path).Dispose();
            return new Typeface(path);
        }
    }
}
