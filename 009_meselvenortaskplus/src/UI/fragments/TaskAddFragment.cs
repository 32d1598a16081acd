/*
 * Builds the add-task form. OnCreateView inflates task_add, keeps a reference to the comments box
 * and fills the status spinner from the task_statuses string array. Nothing here reads the entered
 * values or saves a task.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using me.selvenor.taskplus.BL;
using me.selvenor.taskplus.DAL;

namespace me.selvenor.taskplus.UI.fragments
{
	public class TaskAddFragment : Fragment
	{
        public const string EXTRA_VARIABLE_HEIGHT_HEADER = "com.google.android.iosched.extra.VARIABLE_HEIGHT_HEADER";

        private string mSessionId;
        private string mTitleString;

        private TextView mTitle;

        private bool mVariableHeightHeader;

        private RadioGroup mQ4RadioGroup;
        private EditText mComments;

		public TaskAddFragment() {}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

		    var intent = BaseActivity.FragmentArgumentsToIntent(Arguments);

			// Lets the fragment add items to the host activity's options menu.
			HasOptionsMenu = true;
		}

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Inflated with a null parent, so layout parameters on the root element of task_add
			// are not applied.
			var root = (ViewGroup)inflater.Inflate(Resource.Layout.task_add, null);

            mComments = (EditText)root.FindViewById(Resource.Id.comments);

            // In variable height mode, the header's height is not known, make sure its
            // height is set to WRAP_CONTENT.
            if (mVariableHeightHeader)
            {
                var header = root.FindViewById(Resource.Id.session_header);
                ViewGroup.LayoutParams layoutParams = header.LayoutParameters;
                layoutParams.Height = ViewGroup.LayoutParams.WrapContent;
                header.LayoutParameters = layoutParams;
            }

			var selector = (Spinner)root.FindViewById (Resource.Id.Spinner01);
			// Each array entry becomes one spinner row; SimpleSpinnerItem draws the closed spinner
			// and SimpleSpinnerDropDownItem draws the rows of the open list.
			var adapter = ArrayAdapter.CreateFromResource (Activity,Resource.Array.task_statuses, Android.Resource.Layout.SimpleSpinnerItem);	
			adapter.SetDropDownViewResource (Android.Resource.Layout.SimpleSpinnerDropDownItem);
			selector.Adapter = adapter;

            return root;
		}
	}
}
