/*
 * Lists the InProgress tasks from TaskRepository in a ListFragment and opens the phone
 * TaskDetailActivity for a tapped row, passing that row's local _id under
 * TaskDetailFragment.ItemIdExtra. The list is queried once, when the view is created.
 */
using System.Linq;
using Android.Views;
using Android.OS;
using Android.Content;
using me.selvenor.taskplus.BL;
using me.selvenor.taskplus.DAL;

namespace me.selvenor.taskplus.UI.fragments
{
    public class TasksFragment : Android.Support.V4.App.ListFragment {
        public Adapters.TasksListAdapter _mAdapter;
        public View _mEmptyView;
        /// <summary>
        /// Fixed at InProgress; nothing in this class changes it, so only that status is listed.
        /// </summary>
        TaskStatusEnum _status = TaskStatusEnum.InProgress;

        public TasksFragment () {

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var v = (ViewGroup)inflater.Inflate (Resource.Layout.fragment_list, container, false);
            this._mEmptyView = v.FindViewById (Android.Resource.Id.Empty);
            inflater.Inflate (Resource.Layout.empty_item, _mEmptyView as ViewGroup, true);
            return v;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState){
            base.OnViewCreated (view, savedInstanceState);
            view.SetBackgroundColor (Android.Graphics.Color.White);
            var l = ListView;
            l.SetSelector (Android.Resource.Color.Transparent);
            l.CacheColorHint = Android.Graphics.Color.White;
            // With the ListView's EmptyView cleared, the list does not switch to the empty view on
            // its own; it is shown during the query and then hidden.
            l.EmptyView = null;

            this._mEmptyView.Visibility = ViewStates.Visible;
            _mAdapter = new Adapters.TasksListAdapter (Activity, (from task in TaskRepository.GetTasks(status:(int)_status) select task).ToArray (),_status);
            this.ListAdapter = _mAdapter;
            this._mEmptyView.Visibility = ViewStates.Gone;
        }

        public override void OnListItemClick (Android.Widget.ListView l, View v, int position, long id) {
            // The list position indexes straight into the adapter's array.
            var item = this._mAdapter [position];
            var intent = new Intent (Activity, typeof(phone.TaskDetailActivity));
            intent.PutExtra (TaskDetailFragment.ItemIdExtra, item._id);
            this.StartActivity (intent);
         
        }
    
    }
}
