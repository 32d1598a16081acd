// Stand-in for the Android platform: the window manager and the stand-in device's display.
using Android.Util;

namespace Android.Views
{
    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    public class Display : Java.Lang.Object
    {
        internal static readonly IWindowManager Manager = new WindowManager();

        /// <summary>The stand-in screen stays in its natural (portrait) rotation.</summary>
        public SurfaceOrientation Rotation
        {
            get { return SurfaceOrientation.Rotation0; }
        }

        /// <summary>Fills in the size and density of the stand-in screen (as DisplayMetrics describes it).</summary>
        public void GetMetrics(DisplayMetrics outMetrics)
        {
            var screen = new DisplayMetrics();
            outMetrics.WidthPixels = screen.WidthPixels;
            outMetrics.HeightPixels = screen.HeightPixels;
            outMetrics.Density = screen.Density;
        }

        class WindowManager : IWindowManager
        {
            public Display DefaultDisplay { get; } = new Display();
        }
    }
}
