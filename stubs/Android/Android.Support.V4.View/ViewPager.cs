// Stand-in for the Android support library: ViewPager and PagerAdapter. The pager holds the pages
// its adapter has made; only the current one is on the screen (FindViewById, `tap` and the screen
// description reach it). Its page is chosen by code or by the action bar's tabs.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Util;
using Android.Views;
using StandIn;

namespace Android.Support.V4.View
{
    using View = Android.Views.View;

    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            throw new Java.Lang.IllegalStateException("Required method InstantiateItem was not overridden");
        }

        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);

        public virtual void FinishUpdate(ViewGroup container)
        {
        }
    }

    public class ViewPager : ViewGroup
    {
        readonly Dictionary<int, Java.Lang.Object> items = new Dictionary<int, Java.Lang.Object>();
        PagerAdapter adapter;
        IOnPageChangeListener listener;
        int current;

        public ViewPager(Context context) : base(context)
        {
        }

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int PageMargin { get; set; }

        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                items.Clear();
                // The pager makes its pages when it is first laid out, after the activity's OnCreate.
                Loop.Post(Populate);
            }
        }

        public int CurrentItem
        {
            get { return current; }
            set { SetCurrentItem(value, true); }
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || item < 0 || item >= adapter.Count || item == current)
                return;
            current = item;
            Populate();
            if (listener != null)
                listener.OnPageSelected(item);
        }

        public void SetOnPageChangeListener(IOnPageChangeListener listener)
        {
            this.listener = listener;
        }

        public void SetPageMarginDrawable(int resId)
        {
        }

        void Populate()
        {
            if (adapter == null || current >= adapter.Count || items.ContainsKey(current))
                return;
            items[current] = adapter.InstantiateItem(this, current);
            adapter.FinishUpdate(this);
        }

        /// <summary>The view of the current page, once it is made.</summary>
        View Page
        {
            get
            {
                Java.Lang.Object item;
                if (adapter == null || !items.TryGetValue(current, out item))
                    return null;
                return Enumerable.Range(0, ChildCount).Select(GetChildAt).FirstOrDefault(v => adapter.IsViewFromObject(v, item));
            }
        }

        internal override IEnumerable<View> Flatten()
        {
            var page = Page;
            return page == null ? new View[] { this } : new View[] { this }.Concat(page.Flatten());
        }

        protected internal override void Describe(StringBuilder screen, int depth, AppResources resources)
        {
            screen.Append(' ', depth * 2).Append("ViewPager");
            var name = Id == 0 ? null : resources.NameOf("id", Id);
            if (name != null)
                screen.Append(" #").Append(name);
            screen.AppendLine(adapter == null ? "" : " (page " + (current + 1) + " of " + adapter.Count + ")");
            var page = Page;
            if (page != null)
                page.Describe(screen, depth + 1, resources);
        }

        public interface IOnPageChangeListener
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }
    }
}
