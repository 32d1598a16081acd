// Stand-in for AndHUD (namespace AndroidHUD), a progress and status overlay library: only its
// generated Resource class, whose ids the app's own Resource.UpdateIdValues sets. No app code shows a HUD.
namespace AndroidHUD
{
    public partial class Resource
    {
        public partial class Attribute
        {
            public static int barColor;
            public static int barLength;
            public static int barWidth;
            public static int circleColor;
            public static int delayMillis;
            public static int radius;
            public static int rimColor;
            public static int rimWidth;
            public static int spinSpeed;
            public static int text;
            public static int textColor;
            public static int textSize;
        }

        public partial class Drawable
        {
            public static int ic_errorstatus;
            public static int ic_successstatus;
            public static int roundedbg;
            public static int roundedbgdark;
        }

        public partial class Id
        {
            public static int loadingImage;
            public static int loadingProgressBar;
            public static int loadingProgressWheel;
            public static int textViewStatus;
        }

        public partial class Layout
        {
            public static int loading;
            public static int loadingimage;
            public static int loadingprogress;
        }

        public partial class String
        {
            public static int library_name;
        }

        public partial class Styleable
        {
            public static int[] ProgressWheel;
            public static int ProgressWheel_barColor;
            public static int ProgressWheel_barLength;
            public static int ProgressWheel_barWidth;
            public static int ProgressWheel_circleColor;
            public static int ProgressWheel_delayMillis;
            public static int ProgressWheel_radius;
            public static int ProgressWheel_rimColor;
            public static int ProgressWheel_rimWidth;
            public static int ProgressWheel_spinSpeed;
            public static int ProgressWheel_text;
            public static int ProgressWheel_textColor;
            public static int ProgressWheel_textSize;
        }
    }
}
