using Android.Content;
using Android.Graphics;
using Android.Views;

namespace QuaviNoAndroid
{
    /// <summary>
    /// Vertical line down the middle of the camera preview, to line the phone up with an upright
    /// edge while the roll offset is taken.
    /// </summary>
    public class DrawVRefLine : View
    {
        Paint p_paint = new Paint();

        public DrawVRefLine(Context context) : base(context)
        {
            p_paint.SetARGB(255, 255, 0, 0);
            p_paint.StrokeWidth = 2.0f;
        }

        protected override void OnDraw(Canvas canvas)
        {
            canvas.DrawLine(Width / 2f, 0, Width / 2f, Height, p_paint);
        }
    }
}
