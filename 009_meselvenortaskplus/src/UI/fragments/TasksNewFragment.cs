/*
 * Lists tasks with the Assigned status below a clickable map header. OnCreateView inflates a list
 * layout with an empty-state container and fills that container with the tasks_empty view.
 * OnViewCreated styles the list, adds the header, loads the tasks from TaskRepository into a
 * TasksListAdapter and hides the placeholder. Because the header takes list position 0,
 * OnListItemClick shifts positions by one before indexing the adapter.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Java.Lang;
using me.selvenor.taskplus.Adapters;
using me.selvenor.taskplus.BL;
using me.selvenor.taskplus.DAL;
using Math = System.Math;

namespace me.selvenor.taskplus.UI.fragments
{
    public class TasksNewFragment : ListFragment
    {
        public TasksListAdapter _mAdapter;
        public View _mEmptyView;

        private BL.TaskStatusEnum _status;
       

		#region Constructor(s)
		public TasksNewFragment()
		{
            // Fixed at Assigned, which both chooses the tasks loaded and turns on the map header.
            _status = BL.TaskStatusEnum.Assigned;
		}
		#endregion
       
        #region Methods
        /// <summary>
        /// Called to have the fragment instantiate its user interface view.
        /// This is optional, and non-graphical fragments can return null
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var root = (ViewGroup)inflater.Inflate(Resource.Layout.fragment_list_with_empty_container, container, false); // pass false according to http://stackoverflow.com/questions/7631672/get-this-warninginflateparams-cannot-be-null-on-myproject 

            #region hide root view untill ready 
            _mEmptyView = root.FindViewById(Android.Resource.Id.Empty);
            // attachToRoot true places tasks_empty inside the framework's empty container instead
            // of returning it separately.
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
            // Any adapter is cleared first, because on older platform versions ListView accepts a
            // header view only before an adapter is set.
            ListAdapter = null;

            if (_status == TaskStatusEnum.Assigned)
            {
                AddMapHeaderView();

            }

            // With the list's own empty view cleared, only these lines change the placeholder's
            // visibility: it is shown while tasks load, then hidden whatever the result.
            listView.EmptyView = null;
            _mEmptyView.Visibility = ViewStates.Visible;
            #endregion

            

            // The status cast to int is the filter passed to the repository; ToArray takes a
            // snapshot, so later repository changes appear only when the view is built again.
            _mAdapter = new TasksListAdapter(Activity, TaskRepository.GetTasks((int)_status).ToArray(), _status);

            ListAdapter = _mAdapter;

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
            // Position 0 is the map header and opens nothing; list position 3, for example, maps
            // to adapter index 2.
            if (position > 0)
            {
                BL.Task task = _mAdapter[position -1];

                Intent intent = new Intent(Activity, typeof(UI.phone.TaskDetailActivity));
                intent.PutExtra(TaskDetailFragment.ItemIdExtra, task._id);
                StartActivity(intent);
            }

            


        }
        #endregion

        #region Helper Functions

        private void AddMapHeaderView()
        {
            var listView = ListView;

            var context = listView.Context;

            // Passing the list as parent with attachToRoot false gives the header the list's
            // layout parameters without adding it yet; AddHeaderView adds it below.
            var header = LayoutInflater.From(context).Inflate(Resource.Layout.whatson_session_block, listView, false);

            var mapContainer = header.FindViewById(Resource.Id.clientMapId);

            // Opens the map with no task id extra.
            mapContainer.Click += (sender, e) =>
            {
                StartActivity(new Intent(context,typeof(UI.phone.MapActivity)));
            };
            listView.AddHeaderView(header);

            // No divider is drawn between the header and the first task.
            listView.SetHeaderDividersEnabled(false);
        }

		#endregion

    }
}
