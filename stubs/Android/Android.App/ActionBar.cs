// Stand-in for the Android platform: the activity's own action bar (android.app.ActionBar).
namespace Android.App
{
    public enum ActionBarNavigationMode
    {
        Standard = 0,
        List = 1,
        Tabs = 2,
    }

    public class ActionBar : Java.Lang.Object
    {
        internal bool HomeAsUp;

        internal ActionBar()
        {
        }

        public ActionBarNavigationMode NavigationMode { get; set; }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            HomeAsUp = showHomeAsUp;
        }

        public void SetDisplayShowTitleEnabled(bool showTitle)
        {
        }

        public void SetDisplayShowHomeEnabled(bool showHome)
        {
        }
    }
}
