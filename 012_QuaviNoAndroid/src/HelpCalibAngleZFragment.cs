/*
 * Help dialog for the Z-angle calibration step: it sets a title, inflates the help layout and
 * dismisses itself when OK is pressed. The OK handler is attached in OnCreateView and detached in
 * OnDestroy.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace QuaviNoAndroid {
	public class HelpCalibAngleZFragment : DialogFragment {

		protected Button btn_ok = null;
		private EventHandler eh_btnOk;

		public event DialogEventHandler OkClicked;

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			Dialog.SetTitle (this.GetString(Resource.String.calib_title_angle_z));
			View view = inflater.Inflate (Resource.Layout.CalibAngleZ_Help_Screen, container, true);
			btn_ok = view.FindViewById<Button> (Resource.Id.buttonOK);

			btn_ok.Click += BtnOkClick;
			return view;
			}

		public override void OnDestroy ()
		{
			// Detaches the handler added in OnCreateView so the button no longer refers to this
			// fragment.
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
