using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using QuaviNo.Core;

namespace QuaviNoAndroid
{
    /// <summary>
    /// Chooses how far the first tap of each point zooms in (Calibration.Zoom): normal or high.
    /// </summary>
    public class ZoomFragment : DialogFragment
    {
        const int i_zoomnormal = 6;
        const int i_zoomhigh = 10;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Dialog.SetTitle(this.GetString(Resource.String.zf_tvTitle));
            View view = inflater.Inflate(Resource.Layout.ZoomFragment, container, true);
            RadioButton rb_normal = view.FindViewById<RadioButton>(Resource.Id.rbZoomNormal);
            RadioButton rb_high = view.FindViewById<RadioButton>(Resource.Id.rbZoomHigh);
            rb_high.Checked = Calibration.Zoom >= i_zoomhigh;
            rb_normal.Checked = !rb_high.Checked;
            rb_normal.CheckedChange += (sender, e) => { if (e.IsChecked) rb_high.Checked = false; };
            rb_high.CheckedChange += (sender, e) => { if (e.IsChecked) rb_normal.Checked = false; };
            view.FindViewById<Button>(Resource.Id.btnDone).Click += (sender, e) => {
                Calibration.Zoom = rb_high.Checked ? i_zoomhigh : i_zoomnormal;
                Calibration.SaveCalibration();
                Dismiss();
            };
            return view;
        }
    }
}
