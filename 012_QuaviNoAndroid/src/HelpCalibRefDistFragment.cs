/*
 * Help dialog for marking the reference distance. It chooses text and a picture for either a
 * credit card or an A4 sheet according to Calibration.RefObjType, read when the view is created.
 * The OK button dismisses the dialog; its handler is attached in OnCreateView and detached in
 * OnDestroy. CalibFScreen shows it on start and when the Menu key is pressed.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;

namespace QuaviNoAndroid {
	public class HelpCalibRefDistFragment: DialogFragment {

		protected Button btn_ok = null;
		protected TextView tv_text1 = null;
		protected TextView tv_text2 = null;
		protected ImageView iv_help = null;
		private EventHandler eh_btnOk;

		public event DialogEventHandler OkClicked;

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			Dialog.SetTitle (this.GetString(Resource.String.help_ref_distance));
			View view = inflater.Inflate (Resource.Layout.CalibSnapRefDist_Help_Screen, container, true);
			btn_ok = view.FindViewById<Button> (Resource.Id.buttonOK);
			tv_text1 = view.FindViewById<TextView> (Resource.Id.text1);
			tv_text2 = view.FindViewById<TextView> (Resource.Id.text2);
			iv_help = view.FindViewById<ImageView> (Resource.Id.screenshot);
			// A RefObjType below 2 selects the card texts and image, and 2 or more selects A4. The
			// A4 case has one text, so the second text view is given a single space.
			if(QuaviNo.Core.Calibration.RefObjType < 2) {
				tv_text1.Text = this.GetString(Resource.String.calibration_help_ready_ref_dist_card_1);
				tv_text2.Text = this.GetString(Resource.String.calibration_help_ready_ref_dist_card_2);
				iv_help.SetImageResource (Resource.Drawable.Refdist_CreditCard);
			} else {
				tv_text1.Text = this.GetString(Resource.String.calibration_help_ready_ref_dist_a4);
				tv_text2.Text = " ";
				iv_help.SetImageResource (Resource.Drawable.Refdist_A4Paper);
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
