// Stand-in for the Android platform: android.widget.RadioGroup, which holds radio buttons.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context)
        {
        }

        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
