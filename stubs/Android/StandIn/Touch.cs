// Part of the Android stand-in: the device's finger. `tapat <id> <x> <y> [2]` taps (twice: a double
// tap) the point x,y of a view, in the view's own pixels; `drag <id> <x1> <y1> <x2> <y2>` puts the
// finger down at the first point and moves it to the second in small steps. The touch reaches the
// views drawn over that view first, then the view itself, as on Android.
using System;
using System.Globalization;
using System.Threading;
using Android.Views;

namespace StandIn
{
    public static partial class Device
    {
        static readonly bool tapping = AddCommand("tapat", TapAt);
        static readonly bool dragging = AddCommand("drag", Drag);

        static float[] Numbers(string[] words, int count)
        {
            var rest = words.Length > 2 ? words[2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
            if (rest.Length < count)
                throw new ArgumentException(words[0] + " needs a view and " + count + " numbers");
            var numbers = new float[rest.Length];
            for (var i = 0; i < rest.Length; i++)
                numbers[i] = float.Parse(rest[i], CultureInfo.InvariantCulture);
            return numbers;
        }

        static string TapAt(string[] words)
        {
            var at = Numbers(words, 2);
            var taps = at.Length > 2 ? (int)at[2] : 1;
            View view = null;
            Run(() => view = Find(words[1]));
            for (var i = 0; i < taps; i++)
            {
                var down = Environment.TickCount64;
                Touch(view, down, MotionEventActions.Down, at[0], at[1]);
                Touch(view, down, MotionEventActions.Up, at[0], at[1]);
            }
            // A single tap is confirmed once the double-tap time has passed.
            Thread.Sleep(350);
            return null;
        }

        static string Drag(string[] words)
        {
            var at = Numbers(words, 4);
            View view = null;
            Run(() => view = Find(words[1]));
            var down = Environment.TickCount64;
            Touch(view, down, MotionEventActions.Down, at[0], at[1]);
            var steps = Math.Max(1, (int)Math.Ceiling(Math.Sqrt(Math.Pow(at[2] - at[0], 2) + Math.Pow(at[3] - at[1], 2)) / 5));
            for (var i = 1; i <= steps; i++)
                Touch(view, down, MotionEventActions.Move, at[0] + (at[2] - at[0]) * i / steps, at[1] + (at[3] - at[1]) * i / steps);
            Touch(view, down, MotionEventActions.Up, at[2], at[3]);
            Thread.Sleep(350);
            return null;
        }

        /// <summary>One event of a touch, to the view and the views over it; the one that takes the first event gets the rest.</summary>
        static void Touch(View view, long downTime, MotionEventActions action, float x, float y)
        {
            Run(() =>
            {
                var e = MotionEvent.Obtain(downTime, Environment.TickCount64, action, x, y, 0);
                var parent = view.Parent;
                if (action == MotionEventActions.Down)
                {
                    touched = null;
                    var under = parent == null ? 0 : parent.IndexOfChild(view);
                    for (var i = parent == null ? -1 : parent.ChildCount - 1; i > under && touched == null; i--)
                        if (parent.GetChildAt(i).IsShown && parent.GetChildAt(i).DispatchTouchEvent(e))
                            touched = parent.GetChildAt(i);
                    if (touched == null && view.DispatchTouchEvent(e))
                        touched = view;
                }
                else if (touched != null)
                    touched.DispatchTouchEvent(e);
            });
        }

        static View touched;
    }
}
