// Stand-in for the Android platform: android.view.MotionEvent, one touch of the stand-in device's
// single finger (the runner's `tapat` and `drag`).
using System;

namespace Android.Views
{
    [Flags]
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        PointerUp = 6,
        Mask = 255,
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly float x, y;

        MotionEvent(long downTime, long eventTime, MotionEventActions action, float x, float y)
        {
            DownTime = downTime;
            EventTime = eventTime;
            Action = action;
            this.x = x;
            this.y = y;
        }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            return new MotionEvent(downTime, eventTime, action, x, y);
        }

        public MotionEventActions Action { get; private set; }

        public long DownTime { get; private set; }

        public long EventTime { get; private set; }

        public float RawX
        {
            get { return x; }
        }

        public float RawY
        {
            get { return y; }
        }

        public float GetX()
        {
            return x;
        }

        public float GetY()
        {
            return y;
        }

        public float GetX(int pointerIndex)
        {
            return x;
        }

        public float GetY(int pointerIndex)
        {
            return y;
        }

        public int GetPointerId(int pointerIndex)
        {
            return 0;
        }

        public int FindPointerIndex(int pointerId)
        {
            return pointerId == 0 ? 0 : -1;
        }
    }
}
