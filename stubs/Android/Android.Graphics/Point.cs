// Stand-in for the Android platform: android.graphics.Point.
namespace Android.Graphics
{
    public class Point : Java.Lang.Object
    {
        public int X;
        public int Y;

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
