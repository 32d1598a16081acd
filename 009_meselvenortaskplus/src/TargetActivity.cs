using Android.App;
using me.selvenor.taskplus.UI.fragments;
using Fragment = Android.Support.V4.App.Fragment;

namespace me.selvenor.taskplus
{
    /// <summary>Shows the TargetsFragment.</summary>
    [Activity(Label = "Clients")]
    public class TargetActivity : SimpleSinglePaneActivity
    {
        protected internal override Fragment OnCreatePane()
        {
            return new TargetsFragment();
        }
    }
}
