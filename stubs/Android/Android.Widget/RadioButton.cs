// Stand-in for the Android platform: android.widget.RadioButton; a tap checks it, and only unchecking
// another one (as a radio group does) clears it.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }

        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public override void Toggle()
        {
            if (!Checked)
                base.Toggle();
        }
    }
}
