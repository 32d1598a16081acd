using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace QuaviNoAndroid
{
    /// <summary>
    /// Image view of the measuring screen whose taps go to a gesture detector; the screen listens to
    /// the detector's confirmed single taps.
    /// </summary>
    public class TapImageView : ImageView
    {
        public GestureDetector _gestureDetector;

        public TapImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _gestureDetector = new GestureDetector(context, new GestureDetector.SimpleOnGestureListener());
        }

        // The whole touch is taken, so the detector also sees its end and can confirm the tap.
        public override bool OnTouchEvent(MotionEvent e)
        {
            _gestureDetector.OnTouchEvent(e);
            return true;
        }
    }
}
