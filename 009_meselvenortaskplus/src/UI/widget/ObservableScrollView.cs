using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Graphics;
using Android.Views;

namespace me.selvenor.taskplus.UI.widget
{
    /// <summary>
    /// A subclass of ScrollView that lets us hook in a listener for reporting scroll position changes.
    /// We use this to drive other views as the primary view is scrolled (i.e. parallax images).
    /// </summary>
    public class ObservableScrollView : ScrollView
    {
        /// <summary>
        /// Null until Callbacks is set. Scrolling then simply notifies nobody.
        /// </summary>
        private ICallbacks _mCallbacks;

        public ObservableScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
            // The base call runs first, so listeners see the scroll position that has already been
            // updated.
            base.OnScrollChanged(l, t, oldl, oldt);
            if (_mCallbacks != null)
            {
                _mCallbacks.OnScrollChanged();
            }
        }

        protected override int ComputeVerticalScrollRange()
        {
            return base.ComputeVerticalScrollRange();
        }

        /// <summary>
        /// Write-only. Setting null detaches the listener.
        /// </summary>
        public virtual ICallbacks Callbacks
        {
            set
            {
                _mCallbacks = value;
            }
        }

        public interface ICallbacks
        {
            void OnScrollChanged();
        }
    }
}
