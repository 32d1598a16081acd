using System;
using System.Globalization;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using QuaviNo.Core;

namespace QuaviNoAndroid
{
    /// <summary>
    /// Asks the height the phone is held at (about mouth height), in the reference unit. A height
    /// above zero is stored as Calibration.RefHeight and marks it calibrated, so the reference
    /// length screen's OK moves on.
    /// </summary>
    public class CalibMouthHeightFragment : DialogFragment
    {
        protected Button btn_ok = null;
        protected EditText et_height = null;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Dialog.SetTitle(this.GetString(Resource.String.cmhf_title));
            View view = inflater.Inflate(Resource.Layout.CalibMouthHeightFragment, container, true);
            btn_ok = view.FindViewById<Button>(Resource.Id.btnOk);
            et_height = view.FindViewById<EditText>(Resource.Id.etRefHeight);
            view.FindViewById<TextView>(Resource.Id.tRefUnit).Text = Calibration.RefUnit;
            if (Calibration.RefHeight > 0)
                et_height.Text = Calibration.RefHeight.ToString(CultureInfo.InvariantCulture);
            btn_ok.Click += BtnOkClick;
            return view;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            double d_height;
            if (double.TryParse((et_height.Text ?? "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d_height) && d_height > 0)
            {
                Calibration.RefHeight = d_height;
                Calibration.RefHeightCalibrated = true;
                Calibration.SaveCalibration();
                Dismiss();
            }
        }
    }
}
