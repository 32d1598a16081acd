// Stand-in for the Android platform: which button of a dialog was pressed.
using System;

namespace Android.Content
{
    public class DialogClickEventArgs : EventArgs
    {
        internal const int ButtonPositive = -1;
        internal const int ButtonNegative = -2;

        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; private set; }
    }
}
