using Android.App;
using me.selvenor.taskplus.UI.fragments;
using Fragment = Android.Support.V4.App.Fragment;

namespace me.selvenor.taskplus
{
    /// <summary>Shows the TaskFeedbackFragment.</summary>
    [Activity(Label = "Task Survey")]
    public class TaskFeedbackActivity : SimpleSinglePaneActivity
    {
        protected internal override Fragment OnCreatePane()
        {
            return new TaskFeedbackFragment();
        }
    }
}
