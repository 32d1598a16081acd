using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using QuaviNo.Core;

namespace QuaviNoAndroid
{
    /// <summary>
    /// Settings: the three calibrations (focus from a reference length, the orientation offsets, the
    /// chessboard photo of the lens) and whether sounds are muted and help is shown.
    /// </summary>
    [Activity(Label = "SetupScreen")]
    public class SetupScreen : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SetupScreen);

            FindViewById<Button>(Resource.Id.btnFocus).Click += (sender, e) => StartActivity(typeof(CalibRefLengthScreen));
            FindViewById<Button>(Resource.Id.btnOrientation).Click += (sender, e) => StartActivity(typeof(CalibAngleZScreen));
            FindViewById<Button>(Resource.Id.btnLensDistortion).Click += (sender, e) => StartActivity(typeof(SnapChessScreen));

            CheckBox cb_mute = FindViewById<CheckBox>(Resource.Id.cbMute);
            cb_mute.Checked = Calibration.Mute;
            cb_mute.CheckedChange += (sender, e) => {
                Calibration.Mute = e.IsChecked;
                Calibration.SaveCalibration();
            };
            CheckBox cb_help = FindViewById<CheckBox>(Resource.Id.cbShowHelp);
            cb_help.Checked = Calibration.ShowHelp;
            cb_help.CheckedChange += (sender, e) => {
                Calibration.ShowHelp = e.IsChecked;
                Calibration.SaveCalibration();
            };
        }
    }
}
