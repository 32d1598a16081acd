// Stand-in for the Android platform: what a text view's AfterTextChanged event gives.
using System;

namespace Android.Text
{
    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(string editable)
        {
            Editable = editable;
        }

        public string Editable { get; private set; }
    }
}
