// Stand-in for the Android platform: drawables. The device shows the picture a drawable shows in its
// normal state (a state list's entry that matches no pressed or other state).
using System.Collections.Generic;
using System.Linq;

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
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
}
