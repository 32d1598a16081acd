// Stand-in for the Android platform: the units of android.util.TypedValue that sizes are given in.
namespace Android.Util
{
    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
    }
}
