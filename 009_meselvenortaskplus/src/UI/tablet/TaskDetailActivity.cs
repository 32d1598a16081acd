/*
 * Declares an empty tablet TaskDetailActivity class with no members or base type.
 */
using Android.App;
using Android.Content;
using Android.OS;
using me.selvenor.taskplus.BL;

namespace me.selvenor.taskplus.UI.tablet
{
    public class TaskDetailActivity
    {
    }
 
}
