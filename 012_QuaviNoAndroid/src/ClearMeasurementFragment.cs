using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace QuaviNoAndroid
{
    /// <summary>
    /// Asks before every measurement on the picture is cleared.
    /// </summary>
    public class ClearMeasurementFragment : DialogFragment
    {
        public event DialogEventHandler ClearClicked;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Dialog.SetTitle(this.GetString(Resource.String.cmf_tvTitle));
            View view = inflater.Inflate(Resource.Layout.ClearMeasurementFragment, container, true);
            view.FindViewById<Button>(Resource.Id.btnClear).Click += (sender, e) => {
                if (ClearClicked != null)
                    ClearClicked(this, new DialogEventArgs());
            };
            view.FindViewById<Button>(Resource.Id.btnCancel).Click += (sender, e) => Dismiss();
            return view;
        }

        public class DialogEventArgs : EventArgs
        {
        }

        public delegate void DialogEventHandler(object sender, DialogEventArgs args);
    }
}
