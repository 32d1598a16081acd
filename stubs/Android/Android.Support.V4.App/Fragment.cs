// Stand-in for the Android support library: android.support.v4.app.Fragment and ListFragment. A
// fragment's view lives inside its activity's content, so FindViewById, `tap` and the screen reach it.
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }

        public Bundle Arguments { get; set; }

        public bool HasOptionsMenu { get; set; }

        public View View { get; internal set; }

        public string Tag { get; internal set; }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnViewCreated(View view, Bundle savedInstanceState)
        {
        }

        public void StartActivity(Intent intent)
        {
            Activity.StartActivity(intent);
        }

        /// <summary>What the fragment manager does when the fragment is added: create it, then its view.</summary>
        internal View Create(FragmentActivity activity, ViewGroup container)
        {
            Activity = activity;
            OnCreate(null);
            View = OnCreateView(activity.LayoutInflater, container, null);
            if (View != null)
            {
                if (container != null)
                    container.AddView(View);
                OnViewCreated(View, null);
            }
            return View;
        }
    }

    /// <summary>A fragment that shows a list: its view holds a ListView with the id android:list.</summary>
    public class ListFragment : Fragment
    {
        ListView list;

        public ListView ListView
        {
            get { return list ?? (list = View == null ? null : View.FindViewById<ListView>(Android.Resource.Id.List)); }
        }

        public IListAdapter ListAdapter
        {
            get { return ListView.Adapter; }
            set { ListView.Adapter = value; }
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            ListView.ItemClick += (sender, e) => OnListItemClick(ListView, e.View, e.Position, e.Id);
        }

        public virtual void OnListItemClick(ListView l, View v, int position, long id)
        {
        }
    }
}
