// Stand-in for the Android platform: drawables. A shape drawable draws its shape, within its bounds,
// on the canvas (which records it). The device shows the picture a drawable shows in its normal state
// (a state list's entry that matches no pressed or other state).
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>The bitmap shown when nothing is pressed, or null.</summary>
        internal virtual Bitmap Shown
        {
            get { return null; }
        }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }

        internal override Bitmap Shown
        {
            get { return Bitmap; }
        }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; private set; }
    }

    /// <summary>Drawables by state: the first entry whose states all hold is drawn.</summary>
    public class StateListDrawable : Drawable
    {
        readonly List<(int[] states, Drawable drawable)> entries = new List<(int[], Drawable)>();

        public void AddState(int[] stateSet, Drawable drawable)
        {
            entries.Add((stateSet, drawable));
        }

        internal override Bitmap Shown
        {
            get
            {
                var normal = entries.FirstOrDefault(e => e.states.All(s => s <= 0));
                return normal.drawable == null ? null : normal.drawable.Shown;
            }
        }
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
