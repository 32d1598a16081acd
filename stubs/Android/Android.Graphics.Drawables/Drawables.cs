// Stand-in for the Android platform: drawables. A shape drawable draws its shape, within its bounds,
// on the canvas (which records it).
using Android.Graphics;
using Android.Graphics.Drawables.Shapes;

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public Rect Bounds { get; } = new Rect();

        public void SetBounds(int left, int top, int right, int bottom)
        {
            Bounds.Set(left, top, right, bottom);
        }

        public virtual void Draw(Canvas canvas)
        {
        }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }
    }

    public class ShapeDrawable : Drawable
    {
        readonly Shape shape;

        public ShapeDrawable(Shape s)
        {
            shape = s;
        }

        public Paint Paint { get; } = new Paint();

        public override void Draw(Canvas canvas)
        {
            canvas.Drawn.Add(shape.Name + " " + Canvas.N(Bounds.ExactCenterX()) + "," + Canvas.N(Bounds.ExactCenterY()) + " r" + Canvas.N(Bounds.Height() / 2.0));
        }
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    public abstract class Shape : Java.Lang.Object
    {
        internal abstract string Name { get; }
    }

    public class OvalShape : Shape
    {
        internal override string Name
        {
            get { return "circle"; }
        }
    }
}
