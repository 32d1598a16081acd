// Stand-in for the Android platform: android.widget.TabHost and its TabWidget. Each tab's indicator
// is a text the device shows and taps; the chosen tab's activity (see TabActivity) shows its content
// in the host's android.R.id.tabcontent frame.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TabHost : FrameLayout
    {
        readonly List<TabSpec> tabs = new List<TabSpec>();
        int current = -1;

        public TabHost(Context context) : base(context)
        {
        }

        public TabHost(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public TabSpec NewTabSpec(string tag)
        {
            return new TabSpec(tag);
        }

        /// <summary>The first tab added becomes the current one, as on Android.</summary>
        public void AddTab(TabSpec tabSpec)
        {
            var index = tabs.Count;
            tabs.Add(tabSpec);
            var indicator = new TextView(Context) { Text = tabSpec.Label };
            indicator.Click += (sender, e) => CurrentTab = index;
            FindViewById<TabWidget>(Android.Resource.Id.Tabs).AddView(indicator);
            if (current == -1)
                CurrentTab = 0;
        }

        public int CurrentTab
        {
            get { return current; }
            set
            {
                if (value < 0 || value >= tabs.Count || value == current)
                    return;
                current = value;
                var frame = FindViewById<FrameLayout>(Android.Resource.Id.Tabcontent);
                for (var i = 0; i < frame.ChildCount; i++)
                    frame.GetChildAt(i).Visibility = ViewStates.Gone;
                var content = ((TabActivity)Context).ShowChild(tabs[value].Tag, tabs[value].Content);
                if (content != null)
                {
                    if (content.Parent == null)
                        frame.AddView(content);
                    content.Visibility = ViewStates.Visible;
                }
            }
        }

        public class TabSpec : Java.Lang.Object
        {
            internal TabSpec(string tag)
            {
                Tag = tag;
            }

            public string Tag { get; private set; }

            internal string Label;
            internal Drawable Icon;
            internal Intent Content;

            public TabSpec SetIndicator(string label, Drawable icon)
            {
                Label = label;
                Icon = icon;
                return this;
            }

            public TabSpec SetContent(Intent intent)
            {
                Content = intent;
                return this;
            }
        }
    }

    public class TabWidget : LinearLayout
    {
        public TabWidget(Context context) : base(context)
        {
        }

        public TabWidget(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
