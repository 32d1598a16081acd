/*
 * Shows the stored calibration photo, rotated by Calibration.DisplayRotation, and lets the user
 * tap two reference points on it to calibrate focus from a known distance. Every point takes two
 * Up events: the first zooms the image and any drawn markers tenfold around the touch, and the
 * second records the point, draws a circle marker and resets the zoom. After the second point,
 * Calibration computes focus, the calibration is saved and Finish turns green and enabled. Clear
 * removes the markers and resets the tap state. Root-layout children from index i_drawstartnr
 * upward are the markers, and they are scaled together with the image.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Provider;
using Android.Graphics.Drawables;
using Android.Media;
using QuaviNo.Core;

namespace QuaviNoAndroid {
	[Activity(Label = "CalibFScreen")]			
	public class CalibFScreen : Activity, View.IOnTouchListener {
		/// <summary>
		/// Number of reference points placed so far: 0 stores the next tap as RefDistPoint1, 1
		/// stores it as RefDistPoint2, and at 2 further taps are ignored until Clear.
		/// </summary>
		int 				i_calibpoint = 0;
		/// <summary>
		/// When true, the next Up zooms in; when false, the next Up places a point.
		/// </summary>
		bool				b_zoomclick = false;
		bool				b_firstdraw = true;
		ImageView			iv_measimage;
		Canvas				c_drawcanvas;
		View				myView;
		Button 				bt_Finish,bt_Clear;
		/// <summary>
		/// Root child count before any marker exists; children at this index or above are markers
		/// added by OnTouch.
		/// </summary>
		int					i_drawstartnr;
		Bitmap				bmp;
		ScreenOrientation	so_deviceorientation;
		/// <summary>
		/// Position of the image view inside the root layout. Touch coordinates are relative to the
		/// image view, while markers are children of the root, so this offset is added to them.
		/// </summary>
		double				d_xoff, d_yoff;
		HelpCalibRefDistFragment 	hcrdf_help;
		protected EventHandler		eh_btnFinishClick;
		protected EventHandler		eh_btnClearClick;
		protected EventHandler		eh_imTouch;

		protected override void OnCreate (Bundle bundle)
		{
			// A window feature must be requested before content is set, so this precedes
			// base.OnCreate and SetContentView.
			RequestWindowFeature (WindowFeatures.NoTitle);
			base.OnCreate (bundle);

			// A null bundle means a fresh start rather than a restore, so the orientation is
			// locked only then.
			if (bundle == null) {
				so_deviceorientation = SetToDeviceDefaultOrientation ();
				}

			LayoutInflater inflater = LayoutInflater.From(this);
			myView = inflater.Inflate(Resource.Layout.CalibFScreen, null);

			SetContentView(myView, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));

			i_drawstartnr = ((ViewGroup)myView).ChildCount;

			String sys_file = Android.OS.Environment.ExternalStorageDirectory.ToString ();
			String file_path = sys_file + Java.IO.File.Separator +
				"QuaviNo/System/calibration.jpg";
			Android.Net.Uri path_img = Android.Net.Uri.Parse (file_path);

			iv_measimage = FindViewById<ImageView> (Resource.Id.image_view);

			int display_rotation = QuaviNo.Core.Calibration.DisplayRotation;
			BitmapFactory.Options options;
			// The first attempt decodes at full size. If decoding or rotating throws, the catch
			// decodes at half width and height (a 4000x3000 image becomes 2000x1500) in RGB565,
			// which uses 2 bytes per pixel.
			try {
				options = new BitmapFactory.Options ();
				options.InMutable = true;
				bmp = BitmapFactory.DecodeFile (path_img.ToString (), options);
				var matrix = new Matrix ();
				matrix.PostRotate (display_rotation);
				// Replaces bmp with a copy rotated by the display rotation, with filtering on.
				bmp = Bitmap.CreateBitmap (bmp, 0, 0, bmp.Width, bmp.Height, matrix, true);
			} catch (Exception) {
				options = new BitmapFactory.Options ();
				options.InMutable = true;
				options.InPreferredConfig = Bitmap.Config.Rgb565;
				options.InDither = true;
				options.InSampleSize = 2;
				options.InJustDecodeBounds = false;
				bmp = BitmapFactory.DecodeFile (path_img.ToString (), options);
				var matrix = new Matrix ();
				matrix.PostRotate (display_rotation);
				bmp = Bitmap.CreateBitmap (bmp, 0, 0, bmp.Width, bmp.Height, matrix, true);
				}
			c_drawcanvas = new Canvas (bmp);
			c_drawcanvas.DrawBitmap (bmp, 0, 0, null);
			iv_measimage.SetImageDrawable (new BitmapDrawable (this.Resources, bmp));
			iv_measimage.SetOnTouchListener (this);
		    // The first tap after loading zooms in.
		    b_zoomclick = true;

			// get global layout changes and get offset of screen to display only
			ViewTreeObserver vto = iv_measimage.ViewTreeObserver;
			// This callback can fire on every layout pass, but b_firstdraw limits it to recording
			// the offsets once, after the image view has been placed.
			vto.GlobalLayout += ((sender, args) => {
				if(b_firstdraw){
					d_xoff = iv_measimage.Left;
					d_yoff = iv_measimage.Top;
					b_firstdraw = false;
					}
				});

			bt_Clear = FindViewById<Button> (Resource.Id.button_clear);
			// Removes children from the end until only the pre-marker ones remain, resets the
			// zoom, re-arms zooming, disables Finish and marks the calibration as not done.
			eh_btnClearClick = ((object sender, EventArgs e) => {
				// remove all drawn object
				while(((ViewGroup)myView).ChildCount > i_drawstartnr) {
					((ViewGroup)myView).RemoveView(((ViewGroup)myView).GetChildAt(((ViewGroup)myView).ChildCount - 1));;
					}
				iv_measimage.ScaleX=1.0f;
				iv_measimage.ScaleY=1.0f;
				for ( int i=i_drawstartnr; i < ((ViewGroup)myView).ChildCount; i++ ) {
					((ViewGroup)myView).GetChildAt(i).ScaleX=1.0f;
					((ViewGroup)myView).GetChildAt(i).ScaleY=1.0f;
					}
				b_zoomclick = true;
				bt_Finish.Enabled = false;
				bt_Finish.SetBackgroundColor(Android.Graphics.Color.Red);
				i_calibpoint = 0;
				Calibration.IsCalibrated = false;
				});
			if (bt_Clear != null) 
				bt_Clear.Click += (eh_btnClearClick);

			bt_Finish = FindViewById<Button> (Resource.Id.button_finish);
			eh_btnFinishClick = ((object sender, EventArgs e) => {
				// Finish does nothing until Calibration.FocusCalibrated is true.
				if(Calibration.FocusCalibrated) {
					CleanUp ();
					Finish ();
				}
				});
			if (bt_Finish != null) 
				bt_Finish.Click += (eh_btnFinishClick);

			// Finish starts red and disabled until the second point is placed.
			bt_Finish.Enabled = false;
			bt_Finish.SetBackgroundColor(Android.Graphics.Color.Red);

			// Display help dialog
			FragmentTransaction ft = FragmentManager.BeginTransaction();
			hcrdf_help = new HelpCalibRefDistFragment();
			hcrdf_help.Show(ft, "dialog_fragment");
		}

		/// <summary>
		/// Works out the device's natural orientation and locks to it. With Rotation0 or
		/// Rotation180 and a landscape configuration, or Rotation90 or Rotation270 and a portrait
		/// one, the result is Landscape. For example, a phone held upright at Rotation0 in portrait
		/// gives Portrait.
		/// </summary>
		public ScreenOrientation SetToDeviceDefaultOrientation(){
			SurfaceOrientation rotation = this.WindowManager.DefaultDisplay.Rotation;
			Android.Content.Res.Configuration config = this.Resources.Configuration;

			ScreenOrientation screenOrientation;
			if(((rotation == SurfaceOrientation.Rotation0 || rotation == SurfaceOrientation.Rotation180)
				&& config.Orientation == Android.Content.Res.Orientation.Landscape) || 
				((rotation == SurfaceOrientation.Rotation90 || rotation == SurfaceOrientation.Rotation270)
					&& config.Orientation == Android.Content.Res.Orientation.Portrait))
				screenOrientation = ScreenOrientation.Landscape;
			else
				screenOrientation = ScreenOrientation.Portrait;
			this.RequestedOrientation = screenOrientation;
			return screenOrientation;
			}

		/// <summary>
		/// Releases the bitmap and views, then returns to CalibSnapImageScreen so a new photo can
		/// be taken.
		/// </summary>
		public override void OnBackPressed ()
		{
			CleanUp ();
			StartActivity (typeof(CalibSnapImageScreen));
			Finish();
		}

		/// <summary>
		/// The Menu key shows the help dialog again, and returning true consumes the key.
		/// </summary>
		public override bool OnKeyUp(Keycode keyCode, KeyEvent e) {
			if(keyCode == Keycode.Menu) {
				FragmentTransaction ft = FragmentManager.BeginTransaction();
				hcrdf_help = new HelpCalibRefDistFragment();
				hcrdf_help.Show(ft, "dialog_fragment");
				return true;
				}
			return base.OnKeyUp(keyCode, e);
			}

		/// <summary>
		/// Runs before Finish on both exit paths. After it, bmp and iv_measimage are null and the
		/// root layout is empty.
		/// </summary>
		void CleanUp() {
			if (bt_Finish != null) 
				bt_Finish.Click -= (eh_btnFinishClick);
			if (bt_Clear != null) 
				bt_Clear.Click -= (eh_btnClearClick);
			bmp.Recycle ();
			bmp.Dispose ();
			bmp = null;
			((ViewGroup)myView).RemoveAllViews ();
			iv_measimage.Dispose ();
			iv_measimage = null;
			System.GC.Collect ();
		}

		/// <summary>
		/// Only Up is handled, but true is returned for every action so the view keeps receiving
		/// the rest of the gesture, including the Up.
		/// </summary>
		public bool OnTouch(View v, MotionEvent e) {
			MotionEventActions action = e.Action;
			switch (action) {
			case MotionEventActions.Up:
				if (i_calibpoint < 2) {
					if (b_zoomclick) {
						// The pivot is set at the touch point so the touched spot stays in place
						// at 10x. Markers get the same pivot and scale so they stay aligned with
						// the image.
						iv_measimage.PivotX = e.GetX();
						iv_measimage.PivotY = e.GetY();
						iv_measimage.ScaleX = 10.0f;
						iv_measimage.ScaleY = 10.0f;
						for ( int i=i_drawstartnr; i < ((ViewGroup)myView).ChildCount; i++ ) {
							((ViewGroup)myView).GetChildAt(i).PivotX = e.GetX();
							((ViewGroup)myView).GetChildAt(i).PivotY = e.GetY();
							((ViewGroup)myView).GetChildAt(i).ScaleX = 10.0f;
							((ViewGroup)myView).GetChildAt(i).ScaleY = 10.0f;
							}
						b_zoomclick = false;
						} else { // set measurement point
						float[] measpoints;
						measpoints = new float[2];
						measpoints[0] = e.GetX ();
						measpoints[1] = e.GetY ();

						QuaviNo.Core.Point currMeasPoint = new QuaviNo.Core.Point ();
						// Stored in image-view pixel coordinates, not bitmap pixels.
						currMeasPoint.GroundU = (double)(measpoints [0]);
						currMeasPoint.GroundV = (double)(measpoints [1]);

						// Adds the offset because the marker belongs to the root layout, not the
						// image view.
						UICircle drawable = new UICircle (this, measpoints [0]+d_xoff,measpoints [1]+d_yoff, this.Resources.DisplayMetrics);
						((ViewGroup)myView).AddView (drawable, ((ViewGroup)myView).ChildCount);
						drawable.SetPaint (255, 0, 255, 0, 2);
						drawable.Invalidate ();

						if (i_calibpoint == 0) {
							Calibration.RefDistPoint1 = currMeasPoint;
							} else {
							Calibration.RefDistPoint2 = currMeasPoint;
							// Passes the view centre, found by integer division before the cast. A
							// 1080x1920 view gives (540, 960).
							QuaviNo.Core.Calibration.CalibrateFocusFromDistance((double)(iv_measimage.Width/2),
								(double)(iv_measimage.Height/2));
							Calibration.FocusCalibrated = true;
							Calibration.NrOfCalibrations++;
							Calibration.SaveCalibration ();
							bt_Finish.Enabled = true;
							bt_Finish.SetBackgroundColor(Android.Graphics.Color.Green);
							}
						// After the second point this reaches 2 and stops further placement. The
						// zoom is then reset for the next tap.
						i_calibpoint++;
						iv_measimage.ScaleX=1.0f;
						iv_measimage.ScaleY=1.0f;
						for ( int i=i_drawstartnr; i < ((ViewGroup)myView).ChildCount; i++ ) {
							((ViewGroup)myView).GetChildAt(i).ScaleX=1.0f;
							((ViewGroup)myView).GetChildAt(i).ScaleY=1.0f;
						}
						b_zoomclick = true;
						}
					}

				break;
			}
			return true;
		}

		/// <summary>
		/// Maps the EXIF orientation tag to degrees: Rotate90, Rotate180 and Rotate270 give 90, 180
		/// and 270. Normal, Undefined, the flips, Transpose and Transverse give 0, and any other
		/// value gives 90. A missing tag reads as 0, which is Undefined, so it maps to 0.
		/// </summary>
		private int ExifToDegrees(string path) {
			ExifInterface exif = new ExifInterface(path);
			Orientation orientation = (Orientation)exif.GetAttributeInt("Orientation", 0);
			int rotate = 0;
			switch(orientation)
			{
				case Orientation.Undefined: rotate = 0; break;
				case Orientation.Normal:    rotate = 0; break;
				case Orientation.FlipHorizontal: rotate = 0; break;
				case Orientation.Rotate180: rotate = 180; break;
				case Orientation.FlipVertical: rotate = 0; break;
				case Orientation.Transpose: rotate = 0; break;
				case Orientation.Rotate90: rotate = 90; break;
				case Orientation.Transverse: rotate = 0; break;
				case Orientation.Rotate270: rotate = 270; break;
				default: rotate = 90; break;
				}
			return rotate;
			}	
		}
	}
