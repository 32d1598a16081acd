/*
 * Shows tasks in three swipeable pages, one per status, each paired with an action-bar tab.
 * OnCreate builds the pager with its adapter, adds the three tabs in the same order as the
 * adapter's pages, then picks a starting page from the "tabindex" intent extra. After that, two
 * callbacks keep the pager and tabs in step: a swipe selects the matching tab in OnPageSelected,
 * and a tab tap moves the pager in OnTabSelected. The options menu offers an add action that opens
 * the task-creation screen.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using me.selvenor.taskplus.UI.fragments;
using me.selvenor.taskplus.BL;
using Android.Support.V7.App;
using Android.Support.V7.View;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using ActionBar = Android.Support.V7.App.ActionBar;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentManager = Android.Support.V4.App.FragmentManager;


namespace me.selvenor.taskplus
{
    [Activity(Label = "Tasks")]
    public class TaskActivity : BaseActivity, ActionBar.ITabListener, ViewPager.IOnPageChangeListener
    {
        /// <summary>
        /// Assigned in OnCreate before any tab is added, because adding the first tab selects it
        /// and calls OnTabSelected, which reads this field.
        /// </summary>
        private ViewPager _mViewPager;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.homepager);

            // Create ViewPager content
            _mViewPager = this.FindViewById(Resource.Id.viewpager) as ViewPager;
            // When the layout has no pager, none of the tab setup runs and the layout is shown as
            // is.
            if (_mViewPager != null)
            {
                _mViewPager.Adapter = new HomePagerAdapter(SupportFragmentManager);
                _mViewPager.SetOnPageChangeListener(this);            
                _mViewPager.SetPageMarginDrawable(Resource.Drawable.divider_vertical_dark);
                // Gap between pages, in pixels, filled by the divider drawable set just above.
                _mViewPager.PageMargin = 16;

                var actionBar = SupportActionBar;
                actionBar.NavigationMode = (int)ActionBarNavigationMode.Tabs;

                // Clearing any existing tabs keeps the bar at exactly three, so tab positions line
                // up with pager positions 0 to 2.
                if (actionBar.TabCount > 0)
                {
                    actionBar.RemoveAllTabs();
                }

                    // Tab order must match HomePagerAdapter.GetItem, because OnTabSelected and
                    // OnPageSelected pass the same index to each other unchanged.
                    actionBar.AddTab(actionBar.NewTab().SetText(TaskStatusEnum.Assigned.ToString()).SetTabListener(this));
                actionBar.AddTab(actionBar.NewTab().SetText(TaskStatusEnum.InProgress.ToString()).SetTabListener(this));
                actionBar.AddTab(actionBar.NewTab().SetText(TaskStatusEnum.Delivered.ToString()).SetTabListener(this));

                // Support opening the TaskActivity to a particular tab.
                int tabIndex = Intent.GetIntExtra("tabindex", 0);
                // A missing extra gives 0 and leaves the pager on page 0; 40 selects page 2, 30
                // selects page 1, and any other value also stays on page 0. Passing false jumps
                // there without the scroll animation.
                if (tabIndex == 40)
                {
                    _mViewPager.SetCurrentItem(2, false);
                }
                else if (tabIndex == 30)
                {
                    _mViewPager.SetCurrentItem(1, false);
                }

                // Now that everything is hooked up and displaying the correct tab, enable the
                // appbar's tab navigation.
                SetHasTabs();
            }

        }

        /// <summary>
        /// Up navigation from this screen leads to HomeActivity.
        /// </summary>
        public override Intent SupportParentActivityIntent
        {
            get
            {
                return new Intent(this, typeof(HomeActivity));
            }
        }

        #region Option Menu
        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            MenuInflater inflater = MenuInflater;
            inflater.Inflate(Resource.Menu.tasks, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {

            switch (item.ItemId)
            {
                case Resource.Id.menu_add:
                    // Consumes the add action by opening TaskAddActivity; any other item falls
                    // through to the base handler.
                    StartActivity(typeof(TaskAddActivity));
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }
        #endregion

        #region ViewPager.IOnPageChangeListener
        public void OnPageScrollStateChanged(int state)
        {

        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {

        }

        public void OnPageSelected(int position)
        {
            // Mirrors a swipe onto the tab bar; tab index equals page index because of the order
            // in which the tabs were added.
            SupportActionBar.SetSelectedNavigationItem(position);

        }
        #endregion

        #region ActionBar.ITabListener
        public void OnTabReselected(ActionBar.Tab tab, Android.Support.V4.App.FragmentTransaction ft)
        {
        }

        public void OnTabSelected(ActionBar.Tab tab, Android.Support.V4.App.FragmentTransaction ft)
        {
            try
            {
                // Moves the pager to the tapped tab's page, and any exception thrown here is
                // discarded. The resulting OnPageSelected reselects this same tab, which ends in
                // the empty OnTabReselected, so the two listeners do not call each other in a
                // loop.
                _mViewPager.CurrentItem = tab.Position;
            }
            catch (Exception)
            {
            }

        }

        public void OnTabUnselected(ActionBar.Tab tab, Android.Support.V4.App.FragmentTransaction ft)
        {
        }
        #endregion

        #region FragmentPagerAdapter
        /// <summary>
        /// Supplies the three status pages; FragmentPagerAdapter keeps the fragments it creates, so
        /// GetItem runs only when the manager has no instance for that position yet.
        /// </summary>
        private class HomePagerAdapter : FragmentPagerAdapter
        {
            public HomePagerAdapter(FragmentManager fm)
                : base(fm)
            {
            }

            public override int Count
            {
                get
                {
                    return 3;
                }
            }

            public override Fragment GetItem(int position)
            {
                // Positions 0, 1 and 2 map to the Assigned, InProgress and Delivered lists,
                // matching the tab labels; the default branch covers only positions outside Count.
                switch (position)
                {
                    case 0:
                        return new TasksNewFragment();
                    case 1:
                        return new TasksFragment();
                    case 2:
                        return new TasksDoneFragment();
                    default:
                        return null;
                }
            }
        }
        #endregion
    }
}
