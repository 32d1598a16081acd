using Android.OS;
using Fragment = Android.Support.V4.App.Fragment;

namespace me.selvenor.taskplus
{
    /// <summary>An activity that shows one fragment, made by OnCreatePane, with the intent's extras as its arguments.</summary>
    public abstract class SimpleSinglePaneActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_singlepane_empty);

            if (savedInstanceState == null)
            {
                var pane = OnCreatePane();
                pane.Arguments = IntentToFragmentArguments(Intent);
                SupportFragmentManager.BeginTransaction().Add(Resource.Id.root_container, pane, "single_pane").Commit();
            }
        }

        protected internal abstract Fragment OnCreatePane();
    }
}
