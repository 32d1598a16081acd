// Stand-in for the Android support library (appcompat v7): ActionBarActivity and its action bar.
// With tab navigation the bar's tabs stand at the top of the activity's content as views, so the
// screen shows them and `tap <tab text>` selects one.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V4.App;
using Android.Widget;

namespace Android.Support.V7.App
{
    public class ActionBarActivity : FragmentActivity
    {
        ActionBar bar;

        public ActionBar SupportActionBar
        {
            get { return bar ?? (bar = new ActionBar(this)); }
        }

        /// <summary>Where Up leads: null unless the activity names a parent.</summary>
        public virtual Intent SupportParentActivityIntent
        {
            get { return null; }
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        readonly ActionBarActivity activity;
        readonly List<Tab> tabs = new List<Tab>();
        readonly LinearLayout tabBar;
        Tab selected;

        internal ActionBar(ActionBarActivity activity)
        {
            this.activity = activity;
            tabBar = new LinearLayout(activity);
        }

        /// <summary>0 standard, 1 list, 2 tabs (ActionBarNavigationMode).</summary>
        public int NavigationMode { get; set; }

        public int TabCount
        {
            get { return tabs.Count; }
        }

        public Tab NewTab()
        {
            return new Tab(this);
        }

        public void AddTab(Tab tab)
        {
            tab.Position = tabs.Count;
            tabs.Add(tab);
            tabBar.AddView(tab.View);
            var content = activity.ContentRoot;
            if (tabBar.Parent == null && content != null)
                content.AddView(tabBar, 0);
            if (selected == null)
                Select(tab);
        }

        public void RemoveAllTabs()
        {
            tabs.Clear();
            tabBar.RemoveAllViews();
            selected = null;
        }

        public void SetSelectedNavigationItem(int position)
        {
            if (NavigationMode == (int)Android.App.ActionBarNavigationMode.Tabs)
                Select(tabs[position]);
        }

        void Select(Tab tab)
        {
            var transaction = activity.SupportFragmentManager.BeginTransaction();
            if (tab == selected)
            {
                if (tab.Listener != null)
                    tab.Listener.OnTabReselected(tab, transaction);
            }
            else
            {
                var old = selected;
                selected = tab;
                if (old != null && old.Listener != null)
                    old.Listener.OnTabUnselected(old, transaction);
                if (tab.Listener != null)
                    tab.Listener.OnTabSelected(tab, transaction);
            }
            transaction.Commit();
        }

        public class Tab : Java.Lang.Object
        {
            readonly ActionBar bar;

            internal Tab(ActionBar bar)
            {
                this.bar = bar;
                View = new TabView(this, bar.activity);
            }

            internal readonly TabView View;
            internal ITabListener Listener;

            public int Position { get; internal set; }

            public string Text { get; private set; }

            public Tab SetText(string text)
            {
                Text = text;
                return this;
            }

            public Tab SetTabListener(ITabListener listener)
            {
                Listener = listener;
                return this;
            }

            internal bool IsSelected
            {
                get { return bar.selected == this; }
            }

            internal void Select()
            {
                bar.Select(this);
            }
        }

        /// <summary>A tab as the device shows it: its text, marked when selected; tapping it selects it.</summary>
        public class TabView : TextView
        {
            readonly Tab tab;

            internal TabView(Tab tab, Context context) : base(context)
            {
                this.tab = tab;
            }

            public override string Text
            {
                get { return tab.Text; }
                set { tab.SetText(value); }
            }

            public override bool PerformClick()
            {
                tab.Select();
                return true;
            }

            protected internal override string DescribeState()
            {
                return base.DescribeState() + (tab.IsSelected ? " (selected)" : "");
            }
        }

        public interface ITabListener
        {
            void OnTabReselected(Tab tab, FragmentTransaction ft);
            void OnTabSelected(Tab tab, FragmentTransaction ft);
            void OnTabUnselected(Tab tab, FragmentTransaction ft);
        }
    }
}
