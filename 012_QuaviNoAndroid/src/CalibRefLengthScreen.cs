/*
 * Lets the user choose a reference object for calibration and sets the reference length that goes
 * with it. Choosing an item in the spinner writes Calibration.RefObjType and
 * Calibration.RefDistance, converted into Calibration.RefUnit, and saves them. Only the third item
 * enables the text field, whose input is parsed with the locale's decimal separator. The OK button
 * moves on only when RefDistance is above zero: it opens the image snap screen if the height is
 * already calibrated, and otherwise shows the mouth height dialog. CleanUp removes the three
 * stored handlers before the activity finishes.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using QuaviNo.Core;
using System;
using Android.Text;
using Android.Preferences;
using System.Collections.Generic;
using Java.Lang;
using Java.Text;

namespace QuaviNoAndroid
{
    [Activity (Label = "CalibRefLengthScreen")]			
    public class CalibRefLengthScreen : Activity
    {
        protected Button btn_ok = null;
        protected EditText et_RefLength = null;
        protected TextView tv_RefUnit = null;
        protected Spinner sp_RefObject = null;
        protected LinearLayout ll_RefLength = null;
        protected ImageView iv_help = null;
        private CalibMouthHeightFragment cmhf_height;
        /// <summary>
        /// The handlers are kept in fields so that CleanUp can remove the same delegate instances
        /// it added.
        /// </summary>
        private EventHandler eh_btnOk;
        protected EventHandler<TextChangedEventArgs> eh_ettxtchange;
        protected EventHandler<AdapterView.ItemSelectedEventArgs> eh_itemselect;

        protected override void OnCreate(Bundle bundle)
        {           
            // The window feature has to be requested before SetContentView, or Android rejects it.
            RequestWindowFeature (WindowFeatures.NoTitle);
		    base.OnCreate (bundle);			
            SetContentView (Resource.Layout.CalibRefLengthScreen);

			btn_ok = FindViewById<Button>(Resource.Id.btnOk);
			et_RefLength = FindViewById<EditText>(Resource.Id.txtLH);
			tv_RefUnit = FindViewById<TextView>(Resource.Id.lblRefUnit);
			sp_RefObject = FindViewById<Spinner>(Resource.Id.spRefObject);
	        ll_RefLength = FindViewById<LinearLayout> (Resource.Id.layRefLength);
			iv_help = FindViewById<ImageView> (Resource.Id.ivhelp);

			tv_RefUnit.Text = Calibration.RefUnit;

            if (sp_RefObject != null)
            {
                List<string> refList = new List<string>();
					                
					refList.Add (GetString(Resource.String.CalibScreenCard));
					refList.Add (GetString(Resource.String.CalibScreenLetter));
					refList.Add (GetString(Resource.String.CalibScreenOtherObject));

                // Create adapter and register ItemSelected event.
                ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleSpinnerItem, refList);
				eh_itemselect = new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
				sp_RefObject.ItemSelected += eh_itemselect;

                sp_RefObject.Adapter = adapter;
     
                // A unit string containing "in" selects the letter entry, and any other unit
                // selects the card entry; the handler registered above then applies that entry's
                // length.
                if (Calibration.RefUnit.Contains("in"))
                {
                    sp_RefObject.SetSelection(1);
                }
                else
                {
                    sp_RefObject.SetSelection(0);
                }

            }

            //Button Click Routine for changing intent to next fragment
			eh_btnOk = new EventHandler((object sender, EventArgs e) => {
				 //check if rulers are calibrated
				 if (Calibration.RefDistance > 0)
				 {
					 // Once the height is calibrated, this screen is replaced by the snap screen;
					 // otherwise it stays open under the dialog.
					 if (Calibration.RefHeightCalibrated == true)
					 {
						 StartActivity(typeof(CalibSnapImageScreen));
						 //Finish calibration screen
						 CleanUp();
						 Finish ();
					 }
					 else
					 {
						 FragmentTransaction fragmentTransaction = FragmentManager.BeginTransaction();
						//Show mouth height fragment
						cmhf_height = new CalibMouthHeightFragment ();
						// The dialog is shown on top of this activity, so the user returns here
						// when it closes.
						cmhf_height.Show (fragmentTransaction, "dialog_fragment");
					 }
                 }
                 else
                 {
					 // Reached when RefDistance is zero or negative, for example after choosing
					 // the other-object entry without typing a length.
					 Toast toast = Toast.MakeText(this, GetString(Resource.String.RefLengthNoRefLength), ToastLength.Long);
                     toast.SetGravity(GravityFlags.Center, 0, 0);
                     toast.Show();
                 }
			     });

            //Invoke button click routine
            if (btn_ok != null)
            {
                btn_ok.Click += eh_btnOk;
            }

            //Edittext eventhandler routine
            //Changes reflength when changed manually
			eh_ettxtchange = new EventHandler<TextChangedEventArgs> ((object sender, TextChangedEventArgs e) => {
                // Is the text empty?
				if(string.Compare((e.Text).ToString(), "") == 0)
				{
                    // Set reflength to zero
					Calibration.RefDistance = 0;
				}
				else
				{
				    // If the locale separator is neither "." nor ",", text stays "0" and the typed
				    // value is ignored, so RefDistance becomes 0.
				    string text = "0";
                    var n = (DecimalFormat) NumberFormat.Instance;
                    DecimalFormatSymbols dfs = n.DecimalFormatSymbols;

                    // Separator fix
                    if(string.Compare((dfs.DecimalSeparator).ToString(), ".") == 0)
					{
						text = (e.Text).ToString();
						// With a "." locale, an entry of "2,5" becomes "2.5" and parses as 2.5.
						text = text.Replace(",", ".");
					}
					if(string.Compare((dfs.DecimalSeparator).ToString(), ",") == 0)
					{
						text = (e.Text).ToString();
						text = text.Replace(".", ",");
					}

                    Number num;
				    try
				    {
				        // If no number can be parsed, ParseException is raised and the catch below
				        // resets the length to 0.
				        num = n.Parse(text);

					    Calibration.RefDistance = num.DoubleValue();
				    }
				    catch (ParseException)
				    {
				        Calibration.RefDistance = 0;
				    }
                      
				}
                    
                // Save calibration values
				Calibration.SaveCalibration();
			    });

			et_RefLength.TextChanged += eh_ettxtchange;
            et_RefLength.ClearFocus();
        }

        // Called when Back button has been pressed
		public override void OnBackPressed()
	    {
			CleanUp();
            Finish();
        }

        // Called when an item is selected in the spinner
        void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e) 
        {
            Spinner spinner = (Spinner)sender;

            switch (e.Position)
            {
                // If Card has been selected
				case 0:
				et_RefLength.Enabled = false;
				Calibration.RefObjType = 0;
				// The text field is disabled because the length is fixed: 297 mm converted into
				// the current reference unit.
				Calibration.RefDistance = Calibration.UnitConversion(297, "mm", Calibration.RefUnit);
				iv_help.SetImageResource(Resource.Drawable.papir_29_7);
                break;

                // If letter has been selected
				case 1:
				et_RefLength.Enabled = false;
				Calibration.RefObjType = 1;
				Calibration.RefDistance = Calibration.UnitConversion(11, "in", Calibration.RefUnit);
				iv_help.SetImageResource(Resource.Drawable.papir_29_7);
                break;

                // If other object has been selected
				case 2:
				et_RefLength.Enabled = true;
				Calibration.RefObjType = 2;
				// Converting 0 leaves RefDistance at 0 until the user types a length, so OK is
				// refused until then.
				Calibration.RefDistance = Calibration.UnitConversion(0, "cm", Calibration.RefUnit);
				iv_help.SetImageResource(Resource.Drawable.help_custom);
                break;

                // Default will occur when app is first started.
				default:	
				// Any position outside the three entries is handled the same way as the card.
				et_RefLength.Enabled = false;
				Calibration.RefObjType = 0;
				Calibration.RefDistance = Calibration.UnitConversion(297, "mm", Calibration.RefUnit);
				iv_help.SetImageResource(Resource.Drawable.papir_29_7);
                break;
            }

            // Update screen text and save 
			et_RefLength.Text = Calibration.RefDistance.ToString();
            Calibration.SaveCalibration();
        }

        public void CleanUp()
		{
			// CleanUp runs before each Finish in this class, so no handler can act on this
			// activity after it closes.
			et_RefLength.TextChanged -= eh_ettxtchange;

			if (btn_ok != null)
			{
				btn_ok.Click -= eh_btnOk;
			}

			if (sp_RefObject != null) 
            {
				sp_RefObject.ItemSelected -= eh_itemselect;
            }
		}
    }
}
