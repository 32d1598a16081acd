using System;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Java.Lang;
using me.selvenor.taskplus.Adapters;
using me.selvenor.taskplus.DAL;
using Math = System.Math;

namespace me.selvenor.taskplus.UI.fragments
{
    public class TasksDoneFragment : ListFragment
    {
        public TasksListAdapter _mAdapter;
        public View _mEmptyView;

       private BL.TaskStatusEnum _status;
       

		#region Constructor(s)
		public TasksDoneFragment()
		{
            // Fixed status, so this fragment lists only delivered tasks.
            _status = BL.TaskStatusEnum.Delivered;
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
            listView.EmptyView = null;
            // Hidden again once the adapter is set, so no empty message appears for an empty list.
            _mEmptyView.Visibility = ViewStates.Visible;
            #endregion

            

            // The tasks are copied into an array at creation and are not refreshed while the view
            // exists.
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
            BL.Task task = _mAdapter[position];

            Intent intent = new Intent(Activity,typeof(UI.phone.TaskDetailActivity));
            // The TaskDetailFragment key carries the task id to TaskDetailActivity.
            intent.PutExtra(TaskDetailFragment.ItemIdExtra, task._id);
            StartActivity(intent);


        }
        #endregion

    }
}
