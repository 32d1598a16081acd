using Android.App;
using Android.OS;

namespace me.selvenor.taskplus
{
    /// <summary>The launcher: the dashboard, whose layout holds the DashboardFragment.</summary>
    [Activity(Label = "@string/app_name", MainLauncher = true)]
    public class HomeActivity : BaseActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_home);
        }
    }
}
