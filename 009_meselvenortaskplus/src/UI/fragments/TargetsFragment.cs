using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Java.Lang;
using me.selvenor.taskplus.Adapters;
using me.selvenor.taskplus.BL;
using me.selvenor.taskplus.DAL;
namespace me.selvenor.taskplus.UI.fragments
{
    public class TargetsFragment :ListFragment
    {
        private TargetListAdapter _mAdapter;
        private View _mEmptyView;
        
        #region Methods
		 
		/// <summary>
        /// Called to have the fragment instantiate its user interface view.
        /// This is optional, and non-graphical fragments can return null
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var root = (ViewGroup)inflater.Inflate(Resource.Layout.fragment_list_with_empty_container, container, false); // pass false according to http://stackoverflow.com/questions/7631672/get-this-warninginflateparams-cannot-be-null-on-myproject 

            #region hide root view untill ready 
            // Empty is the list's standard empty container; tasks_empty is inflated into it.
            _mEmptyView = root.FindViewById(Android.Resource.Id.Empty);
            inflater.Inflate(Resource.Layout.tasks_empty, (ViewGroup)_mEmptyView, true);

            #endregion

            return root;
        }

        /// <summary>
        /// used to enhance the your root view  
        /// while after root view is created
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            #region list
            view.SetBackgroundColor(Android.Graphics.Color.White);

            var listView = ListView;
            listView.SetSelector(Android.Resource.Color.Transparent);

            listView.CacheColorHint = Android.Graphics.Color.White;
            // The view is toggled by hand rather than through ListView.EmptyView, so it is never
            // shown automatically for an empty list.
            listView.EmptyView = null;
            _mEmptyView.Visibility = ViewStates.Visible;
            #endregion

            _mAdapter = new TargetListAdapter(this.Activity, TargetRepository.GetClients().ToList());

            ListAdapter = _mAdapter;

            // Hidden once the adapter is set, even if the client list is empty.
            _mEmptyView.Visibility = ViewStates.Gone;

            
        }

        /// <summary>
        /// Called when the user clicks on a session in the UI.
        /// </summary>
        /// <param name="l"></param>
        /// <param name="v"></param>
        /// <param name="position"></param>
        /// <param name="id"></param>
        public override void OnListItemClick(ListView l, View v, int position, long id)
        {
            BL.Target target = _mAdapter[position];

            Intent intent = new Intent(this.Activity, typeof(TaskActivity));
            // Opens TaskActivity with the client id, but TaskActivity in this document reads only
            // "tabindex", not this extra.
            intent.PutExtra(TargetDetailFragment.ItemIdExtra, target._id);
            StartActivity(intent);

        }

        #endregion
    }
}
