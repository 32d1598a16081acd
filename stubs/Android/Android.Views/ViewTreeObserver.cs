// Stand-in for the Android platform: android.view.ViewTreeObserver, one for a screen's view tree. The
// stand-in device raises its events on each pass over the tree (StandIn.ViewRoot): laid out, then
// about to be drawn.
using System;

namespace Android.Views
{
    public class ViewTreeObserver : Java.Lang.Object
    {
        internal ViewTreeObserver()
        {
        }

        public event EventHandler GlobalLayout;

        public event EventHandler<PreDrawEventArgs> PreDraw;

        internal void LaidOut()
        {
            var handler = GlobalLayout;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        internal void Drawing()
        {
            var handler = PreDraw;
            if (handler != null)
                handler(this, new PreDrawEventArgs(true));
        }

        public class PreDrawEventArgs : EventArgs
        {
            public PreDrawEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }
    }

    public enum LayerTypes
    {
        None = 0,
        Software = 1,
        Hardware = 2,
    }

    public enum Keycode
    {
        Back = 4,
        Menu = 82,
    }

    public class KeyEvent : Java.Lang.Object
    {
    }

    [System.Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 1,
        Right = 5,
        Center = 17,
        Top = 48,
    }

    public enum SurfaceOrientation
    {
        Rotation0 = 0,
        Rotation90 = 1,
        Rotation180 = 2,
        Rotation270 = 3,
    }
}
