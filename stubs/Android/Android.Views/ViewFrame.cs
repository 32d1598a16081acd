// Stand-in for the Android platform: android.view.View's place on the screen, its drawing and its
// touches. Every view fills its parent (StandIn.ViewRoot lays the screen out); a custom view's
// OnDraw is recorded on a canvas, and touches reach the views under the finger, top first.
using Android.Graphics;
using StandIn;

namespace Android.Views
{
    public partial class View
    {
        ViewTreeObserver observer;
        IOnTouchListener onTouch;

        /// <summary>What the view drew on the last pass over the screen, or null.</summary>
        internal Canvas Drawing;

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }

        public int Width
        {
            get { return Right - Left; }
        }

        public int Height
        {
            get { return Bottom - Top; }
        }

        public float ScaleX { get; set; } = 1;
        public float ScaleY { get; set; } = 1;
        public float PivotX { get; set; }
        public float PivotY { get; set; }

        public bool DrawingCacheEnabled { get; set; }

        public View RootView
        {
            get { return Parent == null ? this : Parent.RootView; }
        }

        public ViewTreeObserver ViewTreeObserver
        {
            get
            {
                var root = RootView;
                return root.observer ?? (root.observer = new ViewTreeObserver());
            }
        }

        internal ViewTreeObserver Observer
        {
            get { return observer; }
        }

        public void Layout(int l, int t, int r, int b)
        {
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
        }

        /// <summary>What a view does once the screen is laid out (a texture view's surface comes).</summary>
        internal virtual void LaidOut()
        {
        }

        public void Invalidate()
        {
            ViewRoot.Schedule();
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        internal void Draw(Canvas canvas)
        {
            OnDraw(canvas);
        }

        /// <summary>The picture of the view the renderer would give; the stand-in's is blank, of the view's size.</summary>
        public Bitmap GetDrawingCache(bool autoScale)
        {
            return new Bitmap(Width, Height);
        }

        public void SetLayerType(LayerTypes layerType, Paint paint)
        {
        }

        /// <summary>The stand-in device types into the view it is told to, so it keeps no focus.</summary>
        public void ClearFocus()
        {
        }

        public void SetOnTouchListener(IOnTouchListener l)
        {
            onTouch = l;
        }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (onTouch != null && Enabled && onTouch.OnTouch(this, e))
                return true;
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            return false;
        }

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }
    }
}
