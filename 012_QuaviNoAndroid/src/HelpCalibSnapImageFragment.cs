/*
 * Help dialog for taking the calibration photo. It shows a text and a picture of either a credit
 * card or an A4 sheet, chosen by Calibration.RefObjType when the view is created. Pressing OK
 * dismisses it; the click handler is attached in OnCreateView and detached in OnDestroy.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace QuaviNoAndroid {
	public class HelpCalibSnapImageFragment : DialogFragment {

		protected Button btn_ok = null;
		protected TextView tv_helptext = null;
		protected ImageView iv_help = null;
		private EventHandler eh_btnOk;

		public event DialogEventHandler OkClicked;

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			Dialog.SetTitle (this.GetString(Resource.String.help));
			View view = inflater.Inflate (Resource.Layout.Calibration_Help_Screen, container, true);
			btn_ok = view.FindViewById<Button> (Resource.Id.buttonOK);
			tv_helptext = view.FindViewById<TextView> (Resource.Id.text);
			iv_help = view.FindViewById<ImageView> (Resource.Id.screenshot);
			// A RefObjType below 2 selects the card help, and any higher value selects the A4
			// help.
			if(QuaviNo.Core.Calibration.RefObjType < 2) {
				tv_helptext.Text = this.GetString(Resource.String.calibration_help_ready_card);
				iv_help.SetImageResource (Resource.Drawable.CreditCard);
			} else {
				tv_helptext.Text = this.GetString(Resource.String.calibration_help_ready_a4);
				iv_help.SetImageResource (Resource.Drawable.A4Paper);
				}

			btn_ok.Click += BtnOkClick;
			return view;
			}

		public override void OnDestroy ()
		{
			btn_ok.Click -= BtnOkClick;
			base.OnDestroy ();
			}

		private void BtnOkClick(object sender, EventArgs e) {
			Dismiss ();
			}

		public class DialogEventArgs : EventArgs
		{
			public DialogEventArgs ()
			{
			}		
		}

		public delegate void DialogEventHandler (object sender, DialogEventArgs args);
		}
	}
