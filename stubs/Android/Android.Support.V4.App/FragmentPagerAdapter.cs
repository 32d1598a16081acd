// Stand-in for the Android support library: FragmentPagerAdapter, whose pages are fragments added
// to the pager through the fragment manager and kept there once made.
using Android.Support.V4.View;
using Android.Views;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public abstract class FragmentPagerAdapter : PagerAdapter
    {
        readonly FragmentManager manager;

        protected FragmentPagerAdapter(FragmentManager fm)
        {
            manager = fm;
        }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var tag = "android:switcher:" + container.Id + ":" + position;
            var fragment = manager.FindFragmentByTag(tag);
            if (fragment == null)
            {
                fragment = GetItem(position);
                manager.BeginTransaction().Add(container.Id, fragment, tag).Commit();
            }
            return fragment;
        }

        public override void FinishUpdate(ViewGroup container)
        {
            manager.ExecutePendingTransactions();
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return ((Fragment)@object).View == view;
        }
    }
}
