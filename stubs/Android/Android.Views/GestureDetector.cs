// Stand-in for the Android platform: android.view.GestureDetector, fed a view's touches. As on
// Android, a tap is confirmed as single once the double-tap time has passed with no second tap,
// and a second tap within that time is a double tap.
using System;
using Android.Content;
using StandIn;

namespace Android.Views
{
    public class GestureDetector : Java.Lang.Object
    {
        const int DoubleTapTimeout = 300;
        const float TouchSlop = 16;
        const float DoubleTapSlop = 100;

        readonly IOnGestureListener listener;
        IOnDoubleTapListener doubleTapListener;
        Events events;
        MotionEvent currentDown, previousUp;
        bool stillDown, deferConfirmSingleTap, isDoubleTapping, inTapRegion;
        Action tapMessage;

        public GestureDetector(Context context, IOnGestureListener listener)
        {
            this.listener = listener;
            doubleTapListener = listener as IOnDoubleTapListener;
        }

        public void SetOnDoubleTapListener(IOnDoubleTapListener onDoubleTapListener)
        {
            doubleTapListener = onDoubleTapListener;
        }

        /// <summary>The double-tap events: handling one of them takes the double-tap listener's place.</summary>
        Events Handlers
        {
            get
            {
                if (events == null)
                    events = new Events();
                doubleTapListener = events;
                return events;
            }
        }

        public event EventHandler<SingleTapConfirmedEventArgs> SingleTapConfirmed
        {
            add { Handlers.SingleTapConfirmed += value; }
            remove { Handlers.SingleTapConfirmed -= value; }
        }

        public event EventHandler<DoubleTapEventArgs> DoubleTap
        {
            add { Handlers.DoubleTap += value; }
            remove { Handlers.DoubleTap -= value; }
        }

        public bool OnTouchEvent(MotionEvent ev)
        {
            var handled = false;
            switch (ev.Action & MotionEventActions.Mask)
            {
                case MotionEventActions.Down:
                    if (doubleTapListener != null)
                    {
                        var hadTapMessage = tapMessage != null;
                        if (hadTapMessage)
                            Loop.Remove(tapMessage);
                        tapMessage = null;
                        if (hadTapMessage && previousUp != null && ev.EventTime - previousUp.EventTime <= DoubleTapTimeout
                            && Distance(currentDown, ev) < DoubleTapSlop)
                        {
                            isDoubleTapping = true;
                            handled |= doubleTapListener.OnDoubleTap(currentDown);
                            handled |= doubleTapListener.OnDoubleTapEvent(ev);
                        }
                        else
                        {
                            tapMessage = OnTap;
                            Loop.PostDelayed(tapMessage, DoubleTapTimeout);
                        }
                    }
                    currentDown = ev;
                    stillDown = true;
                    inTapRegion = true;
                    deferConfirmSingleTap = false;
                    handled |= listener.OnDown(ev);
                    break;
                case MotionEventActions.Move:
                    if (isDoubleTapping)
                        handled |= doubleTapListener.OnDoubleTapEvent(ev);
                    else if (inTapRegion && Distance(currentDown, ev) > TouchSlop)
                    {
                        inTapRegion = false;
                        if (tapMessage != null)
                            Loop.Remove(tapMessage);
                        tapMessage = null;
                    }
                    break;
                case MotionEventActions.Up:
                    stillDown = false;
                    if (isDoubleTapping)
                        handled |= doubleTapListener.OnDoubleTapEvent(ev);
                    else if (inTapRegion)
                    {
                        handled = listener.OnSingleTapUp(ev);
                        if (deferConfirmSingleTap && doubleTapListener != null)
                            doubleTapListener.OnSingleTapConfirmed(ev);
                    }
                    previousUp = ev;
                    isDoubleTapping = false;
                    deferConfirmSingleTap = false;
                    break;
            }
            return handled;
        }

        void OnTap()
        {
            tapMessage = null;
            if (doubleTapListener == null)
                return;
            if (!stillDown)
                doubleTapListener.OnSingleTapConfirmed(currentDown);
            else
                deferConfirmSingleTap = true;
        }

        static float Distance(MotionEvent a, MotionEvent b)
        {
            return (float)Math.Sqrt(Math.Pow(a.GetX() - b.GetX(), 2) + Math.Pow(a.GetY() - b.GetY(), 2));
        }

        public interface IOnGestureListener
        {
            bool OnDown(MotionEvent e);
            bool OnSingleTapUp(MotionEvent e);
        }

        public interface IOnDoubleTapListener
        {
            bool OnDoubleTap(MotionEvent e);
            bool OnDoubleTapEvent(MotionEvent e);
            bool OnSingleTapConfirmed(MotionEvent e);
        }

        public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener, IOnDoubleTapListener
        {
            public virtual bool OnDown(MotionEvent e)
            {
                return false;
            }

            public virtual bool OnSingleTapUp(MotionEvent e)
            {
                return false;
            }

            public virtual bool OnDoubleTap(MotionEvent e)
            {
                return false;
            }

            public virtual bool OnDoubleTapEvent(MotionEvent e)
            {
                return false;
            }

            public virtual bool OnSingleTapConfirmed(MotionEvent e)
            {
                return false;
            }
        }

        public class SingleTapConfirmedEventArgs : EventArgs
        {
            public SingleTapConfirmedEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; private set; }
        }

        public class DoubleTapEventArgs : EventArgs
        {
            public DoubleTapEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; private set; }
        }

        class Events : Java.Lang.Object, IOnDoubleTapListener
        {
            public EventHandler<SingleTapConfirmedEventArgs> SingleTapConfirmed;
            public EventHandler<DoubleTapEventArgs> DoubleTap;

            public bool OnDoubleTap(MotionEvent e)
            {
                var args = new DoubleTapEventArgs(true, e);
                if (DoubleTap == null)
                    return false;
                DoubleTap(this, args);
                return args.Handled;
            }

            public bool OnDoubleTapEvent(MotionEvent e)
            {
                return false;
            }

            public bool OnSingleTapConfirmed(MotionEvent e)
            {
                var args = new SingleTapConfirmedEventArgs(true, e);
                if (SingleTapConfirmed == null)
                    return false;
                SingleTapConfirmed(this, args);
                return args.Handled;
            }
        }
    }

    /// <summary>Pinch zoom; the device has one finger, so no scale gesture ever starts.</summary>
    public class ScaleGestureDetector : Java.Lang.Object
    {
    }
}
