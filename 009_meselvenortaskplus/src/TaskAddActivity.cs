using Android.App;
using me.selvenor.taskplus.UI.fragments;
using Fragment = Android.Support.V4.App.Fragment;

namespace me.selvenor.taskplus
{
    /// <summary>Shows the TaskAddFragment.</summary>
    [Activity(Label = "Add Task")]
    public class TaskAddActivity : SimpleSinglePaneActivity
    {
        protected internal override Fragment OnCreatePane()
        {
            return new TaskAddFragment();
        }
    }
}
