// Stand-in for the Android platform: android.content.res.Resources, read from the app's embedded
// resource files through its generated Resource ids.
using System;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        readonly StandIn.AppResources app;

        internal Resources(StandIn.AppResources app)
        {
            this.app = app;
        }

        public Configuration Configuration
        {
            get { return new Configuration { Orientation = Orientation.Portrait }; }
        }

        /// <summary>The stand-in screen's size and density.</summary>
        public Android.Util.DisplayMetrics DisplayMetrics
        {
            get { return new Android.Util.DisplayMetrics(); }
        }

        public string GetString(int id)
        {
            return app.GetString(id);
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}
