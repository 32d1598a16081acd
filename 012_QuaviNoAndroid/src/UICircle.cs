using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Util;
using Android.Views;

namespace QuaviNoAndroid
{
    /// <summary>
    /// A circle marking a picked point (the reference points of the focus calibration, the plane
    /// points of a wall or plane measurement).
    /// </summary>
    public class UICircle : View
    {
        double d_x, d_y;
        DisplayMetrics metrics;
        ShapeDrawable sd_circle = new ShapeDrawable(new OvalShape());

        public UICircle(Context context, double x, double y, DisplayMetrics metr) : base(context)
        {
            d_x = x;
            d_y = y;
            metrics = metr;
        }

        public void SetPaint(int a, int r, int g, int b, int width)
        {
            sd_circle.Paint.SetARGB(a, r, g, b);
            sd_circle.Paint.SetStyle(Paint.Style.Stroke);
            sd_circle.Paint.StrokeWidth = width;
        }

        protected override void OnDraw(Canvas canvas)
        {
            // A twentieth of an inch across the screen's density.
            int i_radius = (int)(0.05 * metrics.Density * 160);
            sd_circle.SetBounds((int)d_x - i_radius, (int)d_y - i_radius, (int)d_x + i_radius, (int)d_y + i_radius);
            sd_circle.Draw(canvas);
        }
    }
}
