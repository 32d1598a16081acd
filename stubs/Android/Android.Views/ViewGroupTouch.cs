// Stand-in for the Android platform: the touches android.view.ViewGroup hands on: the child on top that takes a touch's first event gets the rest of it.
using Android.Content;

namespace Android.Views
{
    public partial class ViewGroup
    {
        View touchTarget;

        public int IndexOfChild(View child)
        {
            for (var i = 0; i < ChildCount; i++)
                if (GetChildAt(i) == child)
                    return i;
            return -1;
        }

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if ((e.Action & MotionEventActions.Mask) == MotionEventActions.Down)
            {
                touchTarget = null;
                for (var i = ChildCount - 1; i >= 0 && touchTarget == null; i--)
                {
                    var child = GetChildAt(i);
                    if (child.IsShown && child.DispatchTouchEvent(e))
                        touchTarget = child;
                }
                return touchTarget != null || base.DispatchTouchEvent(e);
            }
            return touchTarget != null ? touchTarget.DispatchTouchEvent(e) : base.DispatchTouchEvent(e);
        }
    }
}
