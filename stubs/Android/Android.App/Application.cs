// Stand-in for the Android platform: android.app.Application and its process-wide Context.
using Android.Content;

namespace Android.App
{
    public class Application : Context
    {
        static Context context;

        public static Context Context
        {
            get { return context ?? (context = new Application()); }
        }
    }
}
