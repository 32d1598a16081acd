// Stand-in for the Android platform: fragments of android.app. A committed transaction adds its
// fragments on the UI thread after the caller returns: each is created and its view goes into its
// container in the activity's content, where FindViewById, `tap` and the screen reach it.
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.App
{
    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly Activity activity;

        internal FragmentManager(Activity activity)
        {
            this.activity = activity;
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(activity);
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly Activity activity;
        readonly List<(int containerId, Fragment fragment)> adding = new List<(int, Fragment)>();

        internal FragmentTransaction(Activity activity)
        {
            this.activity = activity;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment)
        {
            adding.Add((containerViewId, fragment));
            return this;
        }

        public int Commit()
        {
            Loop.Post(() =>
            {
                if (activity.IsFinishing)
                    return;
                foreach (var (containerId, fragment) in adding)
                {
                    var container = activity.FindViewById<ViewGroup>(containerId);
                    if (container == null)
                        throw new System.ArgumentException("No view found for id 0x" + containerId.ToString("x") + " for fragment " + fragment.GetType().Name);
                    fragment.Activity = activity;
                    fragment.OnCreate(null);
                    var view = fragment.OnCreateView(LayoutInflater.From(activity), container, null);
                    if (view != null)
                        container.AddView(view);
                }
            });
            return 0;
        }
    }
}
