// Part of the Android stand-in: the pass the device makes over the top activity's views, as
// Android's view root does after a change: lay them out (each fills its parent, on the stand-in
// screen), tell the tree's observer, then draw each view on a canvas that records what it drew.
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace StandIn
{
    internal static class ViewRoot
    {
        /// <summary>The app run a pass is already asked for (a new run starts with none).</summary>
        static Context scheduledFor;

        internal static void Schedule()
        {
            if (scheduledFor == Application.Context)
                return;
            scheduledFor = Application.Context;
            Loop.Post(Traverse);
        }

        static void Traverse()
        {
            scheduledFor = null;
            var top = Device.Current;
            var root = top == null ? null : top.ContentRoot;
            if (root == null)
                return;
            var screen = new DisplayMetrics();
            var views = root.Flatten().ToList();
            foreach (var view in views)
                view.Layout(0, 0, screen.WidthPixels, screen.HeightPixels);
            foreach (var view in views)
                view.LaidOut();
            var observer = root.Observer;
            if (observer != null)
            {
                observer.LaidOut();
                observer.Drawing();
            }
            foreach (var view in root.Flatten().Where(v => v.IsShown).ToList())
            {
                var canvas = new Canvas();
                view.Draw(canvas);
                view.Drawing = canvas.Drawn.Count > 0 ? canvas : null;
            }
        }
    }
}
