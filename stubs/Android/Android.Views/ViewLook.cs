// Stand-in for the Android platform: more of android.view.View - its background drawable, the flags
// a touch or focus reads, its touch listener and its resources. Where a view stands is not computed:
// it has no width.
using Android.Graphics.Drawables;

namespace Android.Views
{
    public partial class View
    {
        IOnTouchListener onTouch;

        public Drawable Background { get; private set; }

        public void SetBackgroundDrawable(Drawable d)
        {
            Background = d;
        }

        public int Width
        {
            get { return 0; }
        }

        public bool Clickable { get; set; }

        public bool Focusable { get; set; }

        public string ContentDescription { get; set; }

        public Android.Graphics.Color DrawingCacheBackgroundColor { get; set; }

        public Android.Content.Res.Resources Resources
        {
            get { return Context.Resources; }
        }

        public void SetOnTouchListener(IOnTouchListener l)
        {
            onTouch = l;
        }

        /// <summary>A touch reaches the listener first; it returns whether it took the touch.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            return onTouch != null && onTouch.OnTouch(this, e);
        }

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }
    }
}
