// Stand-in for the Android platform: more of android.view.View - its background drawable, the flags
// a touch or focus reads, and its resources.
using Android.Graphics.Drawables;

namespace Android.Views
{
    public partial class View
    {
        public Drawable Background { get; private set; }

        public void SetBackgroundDrawable(Drawable d)
        {
            Background = d;
        }

        public bool Clickable { get; set; }

        public bool Focusable { get; set; }

        public string ContentDescription { get; set; }

        public Android.Graphics.Color DrawingCacheBackgroundColor { get; set; }

        public Android.Content.Res.Resources Resources
        {
            get { return Context.Resources; }
        }
    }
}
