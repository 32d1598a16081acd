// Stand-in for the Android platform: fragments. A transaction's fragments are added when it is
// committed, on the UI thread after the caller returns; one added to a container puts its view there,
// in the activity's content; a dialog fragment shows its view in a dialog, which the device describes
// and taps like any other. A fragment ends with its dialog or
// with its activity. A bound fragment (the wallet fragment) is a wrapper of the JNI handle of its
// Java side.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;
using StandIn;

namespace Android.App
{
    public class Fragment : Java.Lang.Object
    {
        public Fragment()
        {
        }

        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Activity Activity { get; internal set; }

        public Bundle Arguments { get; set; }

        public string Tag { get; internal set; }

        public string GetString(int resId)
        {
            return Activity.GetString(resId);
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnDestroy()
        {
        }

        internal virtual void Added()
        {
            OnCreate(null);
        }

        internal virtual void End()
        {
        }
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }

        public int Show(FragmentTransaction transaction, string tag)
        {
            transaction.Add(this, tag);
            return transaction.Commit();
        }

        public void Dismiss()
        {
            if (Dialog != null)
                Dialog.Dismiss();
        }

        internal override void Added()
        {
            OnCreate(null);
            Dialog = new Dialog(Activity);
            var view = OnCreateView(LayoutInflater.From(Activity), null, null);
            if (view != null)
                Dialog.SetContentView(view);
            Dialog.Dismissed = () =>
            {
                Activity.FragmentManager.Added.Remove(this);
                OnDestroy();
            };
            Dialog.Show();
        }

        internal override void End()
        {
            Dismiss();
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly Activity activity;
        internal readonly List<Fragment> Added = new List<Fragment>();

        internal FragmentManager(Activity activity)
        {
            this.activity = activity;
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(activity);
        }

        internal void DismissAll()
        {
            foreach (var fragment in Added.ToList())
                fragment.End();
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly Activity activity;
        readonly List<Fragment> adding = new List<Fragment>();
        readonly Dictionary<Fragment, int> containers = new Dictionary<Fragment, int>();

        internal FragmentTransaction(Activity activity)
        {
            this.activity = activity;
        }

        public FragmentTransaction Add(Fragment fragment, string tag)
        {
            fragment.Tag = tag;
            adding.Add(fragment);
            return this;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment)
        {
            containers[fragment] = containerViewId;
            return Add(fragment, null);
        }

        public int Commit()
        {
            Loop.Post(() =>
            {
                if (activity.IsFinishing)
                    return;
                foreach (var fragment in adding)
                {
                    int containerId;
                    var container = containers.TryGetValue(fragment, out containerId) ? activity.FindViewById<ViewGroup>(containerId) : null;
                    if (containerId != 0 && container == null)
                        throw new ArgumentException("No view found for id 0x" + containerId.ToString("x") + " for fragment " + fragment.GetType().Name);
                    fragment.Activity = activity;
                    activity.FragmentManager.Added.Add(fragment);
                    fragment.Added();
                    var view = container == null ? null : fragment.OnCreateView(LayoutInflater.From(activity), container, null);
                    if (view != null)
                        container.AddView(view);
                }
            });
            return 0;
        }
    }
}
