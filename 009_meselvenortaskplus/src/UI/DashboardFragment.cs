/*
 * Home screen fragment whose layout holds four buttons, each wired here to start a different
 * activity: the map, the task list, the target list and the task survey. Every button uses the
 * hosting activity as context and passes no extras.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using me.selvenor.taskplus.UI.phone;

namespace me.selvenor.taskplus.UI
{
    public class DashboardFragment : Fragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {           
            // Inflate our layout using the provided LayoutInflater
            var view = inflater.Inflate(Resource.Layout.fragment_dashboard, container, false);

            var taskBtn = view.FindViewById<Button>(Resource.Id.TaskMapButton);
            taskBtn.Click += (sender, e) =>
            {
                StartActivity(new Intent(Activity, typeof(MapActivity)));
            };

            var tasksBtn = view.FindViewById<Button>(Resource.Id.TasksButton);
            tasksBtn.Click += (sender, e) =>
            {
                // With no "tabindex" extra, TaskActivity opens on its first page, the Assigned
                // tasks.
                StartActivity(new Intent(Activity, typeof(TaskActivity)));
            };
            var clientsBtn = view.FindViewById<Button>(Resource.Id.ClientsButton);
            clientsBtn.Click += (sender, e) =>
            {
                StartActivity(new Intent(Activity, typeof(TargetActivity)));
            };

            var surveyBtn = view.FindViewById<Button>(Resource.Id.TaskSurveyBuuton);
            surveyBtn.Click += (sender, e) =>
            {
                StartActivity(new Intent(Activity, typeof(TaskFeedbackActivity)));
            };
           
            return view;
        }
    }
}
