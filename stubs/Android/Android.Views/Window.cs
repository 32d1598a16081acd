// Stand-in for the Android platform: an activity's window, its features and flags. The device
// shows them in the screen's heading (no title, full screen, screen kept on).
using System;
using System.Collections.Generic;

namespace Android.Views
{
    public enum WindowFeatures
    {
        NoTitle = 1,
        ActionBar = 8,
    }

    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 128,
        Fullscreen = 1024,
    }

    public class Window : Java.Lang.Object
    {
        internal readonly HashSet<WindowFeatures> Features = new HashSet<WindowFeatures>();

        internal Window()
        {
        }

        internal WindowManagerFlags Flags { get; private set; }

        /// <summary>The window's top view, which holds the system bars' visibility.</summary>
        public View DecorView { get; } = new View(null);

        public void AddFlags(WindowManagerFlags flags)
        {
            Flags |= flags;
        }

        /// <summary>How the device notes the window beside the activity's title.</summary>
        internal string Describe()
        {
            var notes = new List<string>();
            if (Features.Contains(WindowFeatures.NoTitle))
                notes.Add("no title bar");
            if ((Flags & WindowManagerFlags.Fullscreen) != 0)
                notes.Add("full screen");
            if ((Flags & WindowManagerFlags.KeepScreenOn) != 0)
                notes.Add("screen kept on");
            return notes.Count == 0 ? "" : " (" + string.Join(", ", notes) + ")";
        }
    }
}
