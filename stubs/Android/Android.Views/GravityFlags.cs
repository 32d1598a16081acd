// Stand-in for the Android platform: android.view.Gravity, where a view or a toast is placed.
using System;

namespace Android.Views
{
    [Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 1,
        Right = 5,
        Top = 48,
    }
}
