// Stand-in for the Android support library: FragmentActivity, its FragmentManager and transactions.
// A committed transaction runs on the UI thread after the caller returns, as on Android.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using StandIn;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager fragments;

        public FragmentManager SupportFragmentManager
        {
            get { return fragments ?? (fragments = new FragmentManager(this)); }
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        readonly List<Fragment> added = new List<Fragment>();
        readonly List<FragmentTransaction> pending = new List<FragmentTransaction>();

        internal FragmentManager(FragmentActivity activity)
        {
            this.activity = activity;
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        public Fragment FindFragmentByTag(string tag)
        {
            return added.LastOrDefault(f => f.Tag == tag);
        }

        public bool ExecutePendingTransactions()
        {
            var any = pending.Count > 0;
            while (pending.Count > 0)
            {
                var transaction = pending[0];
                pending.RemoveAt(0);
                foreach (var (containerId, fragment, tag) in transaction.Adds)
                {
                    fragment.Tag = tag;
                    added.Add(fragment);
                    var container = containerId == 0 ? null : activity.FindViewById(containerId) as ViewGroup;
                    if (containerId != 0 && container == null)
                        throw new ArgumentException("No view found for id 0x" + containerId.ToString("x") + " for fragment " + fragment.GetType().Name);
                    fragment.Create(activity, container);
                }
            }
            return any;
        }

        internal void Enqueue(FragmentTransaction transaction)
        {
            pending.Add(transaction);
            Loop.Post(() =>
            {
                if (!activity.IsFinishing)
                    ExecutePendingTransactions();
            });
        }

        /// <summary>A &lt;fragment&gt; element of a layout: the fragment is made and its view stands in the element's place.</summary>
        internal static View FromLayout(FragmentActivity activity, Type type, int id)
        {
            var fragment = (Fragment)Activator.CreateInstance(type);
            activity.SupportFragmentManager.added.Add(fragment);
            var view = fragment.Create(activity, null);
            if (view != null && id != 0)
                view.Id = id;
            return view;
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        internal readonly List<(int containerId, Fragment fragment, string tag)> Adds = new List<(int, Fragment, string)>();

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            Adds.Add((containerViewId, fragment, tag));
            return this;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment)
        {
            return Add(containerViewId, fragment, null);
        }

        public int Commit()
        {
            if (Adds.Count > 0)
                manager.Enqueue(this);
            return 0;
        }
    }
}
