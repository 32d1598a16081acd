/*
 * Shows a target's name in the title of the task_detail layout. OnCreate reads the target id from
 * the fragment arguments under ItemIdExtra, defaulting to 0, before OnCreateView runs.
 * OnCreateView then looks the id up in TargetRepository; when no target is found, the title keeps
 * its layout text.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using me.selvenor.taskplus.BL;
using me.selvenor.taskplus.DAL;

namespace me.selvenor.taskplus.UI.fragments
{
    public class TargetDetailFragment : Fragment
    {
        #region Constructor(s)
        private ViewGroup _mRootView;

        /// <summary>
        /// Key under which the target id is expected in the fragment arguments.
        /// </summary>
        public static string ItemIdExtra = "me.selvenor.taskplus.ItemId";

        private TextView _mTitle;

        private int _clientId;
        #endregion

        #region Methods
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var intent = BaseActivity.FragmentArgumentsToIntent(Arguments);
            _clientId = intent.GetIntExtra(ItemIdExtra, 0);

            HasOptionsMenu = true;
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated with a null parent, so layout parameters on the root of task_detail are not
            // applied.
            _mRootView = (ViewGroup)inflater.Inflate(Resource.Layout.task_detail, null);

            _mTitle = (TextView)_mRootView.FindViewById(Resource.Id.taskTitle);

            Target target = TargetRepository.GetClient(_clientId);
            if (target != null)
            {
                _mTitle.Text = target.Name;
            }

            return _mRootView;
        }
        #endregion

    }
}
