// Stand-in for the Android platform: android.app.TabActivity, an activity group whose tab host shows
// one child activity at a time. A tab's activity is made when its tab is first chosen; the current one
// is resumed and paused with the group, and the back key reaches it first, as on Android.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class TabActivity : Activity
    {
        readonly Dictionary<string, Activity> children = new Dictionary<string, Activity>();
        readonly HashSet<Activity> started = new HashSet<Activity>();
        Activity current;

        /// <summary>The content's tab host, android.R.id.tabhost.</summary>
        public TabHost TabHost
        {
            get
            {
                var host = FindViewById<TabHost>(Android.Resource.Id.Tabhost);
                if (host == null)
                    throw new Java.Lang.RuntimeException("Your content must have a TabHost whose id attribute is 'android.R.id.tabhost'");
                return host;
            }
        }

        internal override Activity Focused
        {
            get { return current ?? this; }
        }

        /// <summary>The tab's activity, made on first use, becomes the current one; its content view is returned.</summary>
        internal View ShowChild(string tag, Intent intent)
        {
            Activity child;
            if (!children.TryGetValue(tag, out child))
            {
                child = (Activity)Activator.CreateInstance(intent.ActivityType);
                child.Intent = intent;
                child.Parent = this;
                child.Stopped = true;
                children[tag] = child;
                child.Create();
            }
            if (current != null && current != child)
                current.Pause();
            current = child;
            if (Resumed)
                ResumeChild();
            return child.ContentRoot;
        }

        void ResumeChild()
        {
            current.Resume(started.Contains(current));
            started.Add(current);
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (current != null)
                ResumeChild();
        }

        protected override void OnPause()
        {
            base.OnPause();
            if (current != null)
                current.Pause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            foreach (var child in children.Values)
                child.Stop();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            foreach (var child in children.Values)
                child.Destroy();
        }
    }
}
