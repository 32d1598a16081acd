using Android.App;
using me.selvenor.taskplus.UI.fragments;
using Fragment = Android.Support.V4.App.Fragment;

namespace me.selvenor.taskplus.UI.phone
{
    /// <summary>Shows the TargetDetailFragment.</summary>
    [Activity(Label = "Client")]
    public class TargetDetailActivity : SimpleSinglePaneActivity
    {
        protected internal override Fragment OnCreatePane()
        {
            return new TargetDetailFragment();
        }
    }
}
