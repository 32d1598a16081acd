using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using QuaviNo.Core;

namespace QuaviNoAndroid
{
    /// <summary>
    /// Shows a measurement's length, width, height, area and volume (those that are not zero), in
    /// the reference unit, and can delete it.
    /// </summary>
    public class MeasurementDetailFragment : DialogFragment
    {
        public Measurement Measurement { get; set; }

        public event DialogEventHandler DeleteClicked;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Dialog.SetTitle(this.GetString(Resource.String.mdf_tvTitle));
            View view = inflater.Inflate(Resource.Layout.MeasurementDetailFragment, container, true);
            string s_unit = Calibration.RefUnit;
            ShowValue(view, Resource.Id.mdf_tvLength, Resource.String.mdf_tvLength, Measurement.Length, s_unit);
            ShowValue(view, Resource.Id.mdf_tvWidth, Resource.String.mdf_tvWidth, Measurement.Width, s_unit);
            ShowValue(view, Resource.Id.mdf_tvHeight, Resource.String.mdf_tvHeight, Measurement.Height, s_unit);
            ShowValue(view, Resource.Id.mdf_tvArea, Resource.String.mdf_tvArea, Measurement.Area, s_unit + "²");
            ShowValue(view, Resource.Id.mdf_tvVolume, Resource.String.mdf_tvVolume, Measurement.Volume, s_unit + "³");
            view.FindViewById<Button>(Resource.Id.mdf_btnDelete).Click += (sender, e) => {
                if (DeleteClicked != null)
                    DeleteClicked(this, new DialogEventArgs(Measurement));
            };
            view.FindViewById<Button>(Resource.Id.mdf_btnOk).Click += (sender, e) => Dismiss();
            return view;
        }

        void ShowValue(View view, int i_id, int i_label, double d_value, string s_unit)
        {
            TextView tv_value = view.FindViewById<TextView>(i_id);
            tv_value.Text = this.GetString(i_label) + ": " + d_value + " " + s_unit;
            tv_value.Visibility = d_value != 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        public class DialogEventArgs : EventArgs
        {
            public DialogEventArgs(Measurement measurement)
            {
                Measurement = measurement;
            }

            public Measurement Measurement { get; private set; }
        }

        public delegate void DialogEventHandler(object sender, DialogEventArgs args);
    }
}
