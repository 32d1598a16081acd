using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;

namespace me.selvenor.taskplus
{
    /// <summary>The base of the app's activities: an action bar activity whose fragments get the intent's extras as arguments.</summary>
    public abstract class BaseActivity : ActionBarActivity
    {
        /// <summary>An intent whose extras are the fragment's arguments; an empty one when there are none.</summary>
        public static Intent FragmentArgumentsToIntent(Bundle arguments)
        {
            var intent = new Intent();
            if (arguments != null)
                intent.PutExtras(arguments);
            return intent;
        }

        /// <summary>The fragment arguments that carry the intent's extras.</summary>
        public static Bundle IntentToFragmentArguments(Intent intent)
        {
            var arguments = new Bundle();
            if (intent != null && intent.Extras != null)
                arguments.PutAll(intent.Extras);
            return arguments;
        }

        /// <summary>Turns on the action bar's tab navigation once the tabs are set up.</summary>
        protected void SetHasTabs()
        {
            SupportActionBar.NavigationMode = (int)ActionBarNavigationMode.Tabs;
        }
    }
}
