/*
 * Runs the screen where a stored photo is measured: it loads the measurement record and its image,
 * then turns taps on the image into points of lines, heights, circles, rectangles, cylinders and
 * boxes. Each point takes two taps: the first magnifies the image and its overlays around the tap,
 * and the second records the point, converts it for the current reference plane and, once a shape
 * is complete, fills in its sizes and opens the detail dialog. The reference plane starts as the
 * ground, RefHeight below the origin. Through the menu it can be replaced by a wall or a parallel
 * plane picked with two extra points, using d_normal, p_refpoint, b_wallset and i_wallpoints,
 * which the tap and menu handlers share. Overlay views sit in the root layout after the image
 * view, so clearing, zooming and deleting reach only them. Leaving shows a full-page ad if one is
 * loaded and otherwise runs CleanUp at once, which deletes the record if it was never saved.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System.IO;
using System.Collections.Generic;
using System.Text;

using Android.Graphics.Drawables;
using Android.Hardware;

using Android.Media;

using QuaviNo.Core;
using Android.Gms.Ads;
using CandleHDAndroid;

namespace QuaviNoAndroid
{ 
    [Activity (Label = "MeasureOnGroundScreenNEW")]			
    public class MeasureOnGroundScreenNEW : Activity
    {
        /// <summary>
        /// The record being measured, fetched in OnCreate; its Measurements list, calibration
        /// values (Focus, RefHeight, angles, plane points) and save state are read and changed by
        /// the tap, menu and dialog handlers.
        /// </summary>
        public MeasurementImage mi_measurement;
        public int i_measurementtype;
        /// <summary>
        /// Despite the note, after each recorded point this holds the current measurement's point
        /// count, so it grows past 1; the geometry cases address the last two points as
        /// i_pointcnt-2 and i_pointcnt-1.
        /// </summary>
        private int i_pointcnt = 0; //0 = No points measured, 1 = one point measured
        /// <summary>
        /// Selects what the next tap does: true magnifies around the tap, false records a point and
        /// then sets it back to true. Clearing and choosing ground mode set it to true, so a
        /// pending zoom is dropped.
        /// </summary>
        private bool b_zoomclick;
        /// <summary>
        /// Position within the shape being entered: the count of points taken so far, wrapping to 0
        /// when the shape's last point is recorded. A value of 0 together with b_zoomclick true is
        /// what starts a new Measurement.
        /// </summary>
        private int i_currnrpoints;
        /// <summary>
        /// Limits the layout handler's work to its first run and keeps the pre-draw handler idle
        /// until that run has finished.
        /// </summary>
        private bool b_firstdraw = true;
        private double d_planeheight;

        //Image View for taking pictures
        private TapImageView iv_measimage;

        //Overall View of this activity
        private View myView;
        private ImageButton ibtn_Close = null;
        private TextView tv_measuretext;
        private Measurement.MeasurementGeometry mg_currgeom;
        /// <summary>
        /// Child index just after the image view in the root layout; every overlay sits at this
        /// index or later, so loops from here to ChildCount visit only overlays and never the
        /// image.
        /// </summary>
        private int i_drawstartnr;
        private int i_drawendnr;
        private Bitmap bmp;
        private SaveFileDialogFragement sfdf_save;
        private ClearMeasurementFragment cmf_save;
        private ObjectNameFragment onf_save;
        private MeasurementDetailFragment mdf_details;
        private NotesFragment nf_notes;
        private ZoomFragment zf_zoom;
        private HelpMeasureGroundFragment hmgf_measureground;
        private HelpSelectWallFragment hswf_selectwall;
        private HelpMeasureWallFragment hmwf_measurewall;
        private HelpSelectPlaneFragment hspf_selectplane;
        private HelpMeasurePlaneFragment hmpf_measureplane;
        /// <summary>
        /// Requests, set in OnCreateOptionsMenu and consumed by the pre-draw handler, that the type
        /// submenu be opened once the screen draws; b_showgeometry does the same for the geometry
        /// submenu after a help dialog.
        /// </summary>
        private bool b_showmeastype = false;
        private bool b_showgeometry = false;
        /// <summary>
        /// Remembers that leaving began with the back key, so CloseAd reopens SnapImageScreen only
        /// in that case.
        /// </summary>
        private bool b_backpressed = false;
        /// <summary>
        /// Left and top of the image view inside the root layout, taken at first layout; adding
        /// them to a tap position, which is relative to the image view, gives root-layout
        /// coordinates for circles and overlay pivots.
        /// </summary>
        private double d_xoff,d_yoff;
        /// <summary>
        /// True while a reference plane is in force and taps build measurements; false after wall
        /// or plane mode is chosen (or cleared) until two plane points have been recorded.
        /// </summary>
        private bool b_wallset = true;
        private UICircle uic_planepoint1,uic_planepoint2;
        /// <summary>
        /// Plane-point taps recorded since the mode was chosen; the first sets Plane1, the second
        /// and any later one set Plane2.
        /// </summary>
        private int i_wallpoints = 0;
        /// <summary>
        /// Normal of the current reference plane: (0,1,0) for the ground and for the parallel
        /// plane, or the vector WallNormal returns for a wall. Each new Measurement gets its own
        /// copy.
        /// </summary>
        private double[] d_normal = {0.0,1.0,0.0};
        /// <summary>
        /// A point on the current reference plane: (0, -RefHeight, 0) for the ground, the midpoint
        /// of the two wall points, or Y from PlaneHeight with X and Z at 0 for a parallel plane.
        /// </summary>
        private QuaviNo.Core.Point p_refpoint = new QuaviNo.Core.Point();
        /// <summary>
        /// Current plane mode; it decides how plane-point taps are used and how clearing restores
        /// the plane.
        /// </summary>
        private MeasurementImage.MeasType mt_currtype = MeasurementImage.MeasType.ONGROUND;
        /// <summary>
        /// Set in OnCreateOptionsMenu; the item lookups in the pre-draw handler and in
        /// OnOptionsItemSelected depend on it being set first.
        /// </summary>
        private IMenu mainmenu;
        private MeasurementListFragment mlf_list;
        private Android.Gms.Ads.AdView smallAd;
        private CustomAdlistener intlistener;
        private CustomAdlistener.AdClosedEvent ad_adfailedevent;
        private CustomAdlistener.AdClosedEvent ad_adclsevent;
        /// <summary>
        /// Full-page ad shown on leaving; its closed event leads to CloseAd, which performs the
        /// exit.
        /// </summary>
        private InterstitialAd FinalAd;

       	/// <summary>
       	/// Loads the record and its photo, wires the ad and the tap handler, and defers everything
       	/// that needs the image view's final size to the first layout pass.
       	/// </summary>
       	protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
        	bool b_measurementexists = false;
			RequestWindowFeature (Android.Views.WindowFeatures.ActionBar);

            // A missing extra gives ID 0, which passes the test below.
            int i_measID = Intent.GetIntExtra("MeasurementID", 0);
            if(i_measID >= 0)
            { 
                mi_measurement = MeasurementManager.GetMeasurement(i_measID);
            }

            // Starts in ground mode: a horizontal plane with normal (0,1,0) through (0,
            // -RefHeight, 0). For a RefHeight of 1.5 the plane lies at Y = -1.5.
            b_wallset = true;
            d_normal[0] = 0;
            d_normal[1] = 1;
            d_normal[2] = 0;
            p_refpoint.X = 0;
            p_refpoint.Y = -1 * mi_measurement.RefHeight;
            p_refpoint.Z = 0;

            //Load single view xml from resources
            LayoutInflater inflater = LayoutInflater.From(this);
            myView = inflater.Inflate(Resource.Layout.SingleLayout,null);

            //Create ad
            FinalAd = AdWrapper.ConstructFullPageAdd(this,"ca-app-pub-0000000000000000/0000000000");
            intlistener = new CustomAdlistener();
            ad_adclsevent = new CustomAdlistener.AdClosedEvent(CloseAd);
            intlistener.AdClosed += ad_adclsevent;
            FinalAd.AdListener = intlistener;

            AdWrapper.CustomBuild(FinalAd);

            // The inflated layout fills the window; FindViewById below searches this content view.
            SetContentView (myView,new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent,ViewGroup.LayoutParams.MatchParent));

			// set to normal mode
			ActionBar.NavigationMode = ActionBarNavigationMode.Standard;
            ActionBar.SetDisplayShowTitleEnabled(false);
            ActionBar.SetDisplayShowHomeEnabled(false);
            ActionBar.SetDisplayHomeAsUpEnabled(false);

            //Location of the saved image
            string SDCardRoot = Android.OS.Environment.ExternalStorageDirectory.ToString();
            // The record's photo is stored under the System folder by its ID; CleanUp deletes the
            // same file for unsaved records, so both paths must stay in step.
            string fileImagePath = SDCardRoot + "/QuaviNo/System/" + mi_measurement.ID.ToString() + ".jpg";
            Android.Net.Uri filePath = Android.Net.Uri.Parse(fileImagePath);

            //Set up image view
            iv_measimage = FindViewById<TapImageView> (Resource.Id.image_page5);
            // Overlays are later inserted at this index, directly above the image view, keeping
            // them drawn over the photo.
            i_drawstartnr = (myView as ViewGroup).IndexOfChild(iv_measimage) + 1;

            int i_displayrotation = Calibration.DisplayRotation;

            // A full-size mutable decode is tried first; any exception, such as running out of
            // memory on a large photo, falls back to a smaller decode. Either way the result is
            // rotated by the display rotation, and CreateBitmap returns a rotated bitmap that
            // replaces bmp.
            try
            {
                BitmapFactory.Options options = new BitmapFactory.Options();;
                options.InMutable = true;
                bmp = BitmapFactory.DecodeFile(filePath.ToString(),options);
                Matrix matrix = new Matrix();
                matrix.PostRotate(i_displayrotation);
                bmp = Bitmap.CreateBitmap(bmp, 0, 0,bmp.Width, bmp.Height, matrix, true);
            }
            catch (Exception e)
            {
                // The fallback halves each side (InSampleSize 2) and uses RGB565, two bytes per
                // pixel instead of four: a 4000 × 3000 photo drops from about 48 MB at four bytes
                // per pixel to a 2000 × 1500 bitmap of 6 MB.
                BitmapFactory.Options options = new BitmapFactory.Options();;
                options.InMutable = true;
                options.InPreferredConfig = Bitmap.Config.Rgb565;
                options.InDither = true;
                options.InSampleSize = 2;
                options.InJustDecodeBounds = false;
                bmp = BitmapFactory.DecodeFile(filePath.ToString(),options);
                Matrix matrix = new Matrix();
                matrix.PostRotate(i_displayrotation);
                bmp = Bitmap.CreateBitmap(bmp, 0, 0,bmp.Width, bmp.Height, matrix, true); 
            }          

            iv_measimage.SetImageBitmap(bmp);

            // GlobalLayout fires on every layout pass; b_firstdraw restricts the work to the first
            // one, when the image view already has its final position and size.
            ViewTreeObserver vto = iv_measimage.ViewTreeObserver;
            vto.GlobalLayout += (sender,args)=>
            {
            if(b_firstdraw == true)
            {
                // These offsets and sizes are also published to StyleSheet for code that draws
                // over the image.
                d_xoff = iv_measimage.Left;
                d_yoff = iv_measimage.Top;
                StyleSheet.XPxOffset = iv_measimage.Left;
                StyleSheet.YPxOffset = iv_measimage.Top;
                StyleSheet.ImgWidth = iv_measimage.Width;
                StyleSheet.ImgHeight = iv_measimage.Height;

                // A Focus of 0 means the record has no focal length in pixels yet, so one is
                // derived from the camera here and stored both in the record and in Calibration.
                if(mi_measurement.Focus == 0)
                {
                    double d_sensorsize = Calibration.GetSensorSize();
                    double d_diagonal = Math.Sqrt(Math.Pow(iv_measimage.Width,2)+Math.Pow(iv_measimage.Height,2));
                    int i_cams = Android.Hardware.Camera.NumberOfCameras;
                    int id = 0;
                    Android.Hardware.Camera.CameraInfo cameraInfo = new Android.Hardware.Camera.CameraInfo();
                    // The loop keeps the last back-facing camera it finds; with no back camera id
                    // stays 0.
                    for (int camIdx = 0; camIdx < i_cams; camIdx++)  
                    {
                         Android.Hardware.Camera.GetCameraInfo(camIdx, cameraInfo);
                         if (cameraInfo.Facing == CameraFacing.Back) 
                         {  
                             id = camIdx;
                         }  
                    }

                    Android.Hardware.Camera camera = Android.Hardware.Camera.Open(id);
                    camera.StartPreview();
                    Android.Hardware.Camera.Parameters parameters = camera.GetParameters();

                    // With a known sensor size the focal length is scaled by the pixel diagonal
                    // over the sensor size: a focal length of 4, a 2000-pixel diagonal and a
                    // sensor size of 8 give 4 × 2000 / 8 = 1000 pixels.
                    if(d_sensorsize > 0)
                    {
                        Calibration.Focus = (parameters.FocalLength*d_diagonal)/d_sensorsize;
                        mi_measurement.Focus = (parameters.FocalLength*d_diagonal)/d_sensorsize;
                    }
                    else if(Calibration.DisplayRotation == 0 || Calibration.DisplayRotation == 180)
                    {
                        double horizontalFOV = parameters.VerticalViewAngle;
                        double d_focus = (iv_measimage.Height*0.5)/Math.Tan((double)((horizontalFOV*0.5)*Math.PI/180));
                        mi_measurement.Focus = d_focus;
                        Calibration.Focus = d_focus;
                    }
                    else
                    {
                        double horizontalFOV = parameters.VerticalViewAngle;
                        double d_focus = (iv_measimage.Width*0.5)/Math.Tan((double)((horizontalFOV*0.5)*Math.PI/180));
                        mi_measurement.Focus = d_focus;
                        Calibration.Focus = d_focus;
                    }
                    // The new focus is persisted at once; then the preview is stopped and the
                    // camera released, because an opened camera stays locked until Release.
                    Calibration.SaveCalibration();
                    if(camera!= null)
                    {
                        camera.StopPreview();
                        camera.Release();
                    }
                    camera = null;
                }

                // Stored measurements are drawn only now, because each UIPolyLine is built with
                // d_xoff and d_yoff, which are known only after this first layout.
                DrawMeasurements();
                b_firstdraw = false;
            }
            };

            // Runs before every draw; after the first layout it turns pending requests from the
            // flags into an opened submenu, each flag being cleared so the submenu opens once per
            // request.
            vto.PreDraw += (sender,args)=>
            {
            if(b_firstdraw == false)
            {   
                if(b_showmeastype == true)
                {
                    // Opening the options menu and then performing the item's action opens that
                    // item's submenu, guiding the user to pick a measurement type.
                    OpenOptionsMenu();
                    mainmenu.PerformIdentifierAction(Resource.Id.menuitegroundImage,MenuPerformFlags.None);
                    b_showmeastype = false;
                }

                if(b_showgeometry == true)
                { 
                    OpenOptionsMenu();
                    mainmenu.PerformIdentifierAction(Resource.Id.submenuitemgeometry,MenuPerformFlags.None);
                    b_showgeometry = false;

                 }
            }
            };

            // Only confirmed single taps reach ImageClickHandling, so a double tap on the image
            // adds no point.
            iv_measimage._gestureDetector.SingleTapConfirmed += ImageTouch;

            b_zoomclick = true;           
         }

        /// <summary>
        /// With an ad ready, the ad is shown and CloseAd cleans up and reopens SnapImageScreen once
        /// it closes; otherwise the same steps run immediately.
        /// </summary>
        public override void OnBackPressed()
        {
             b_backpressed = true;
             if(FinalAd != null && FinalAd.IsLoaded)
             { 
                FinalAd.Show(); 
             }
             else
             {
                CleanUp(); 
                Finish();

                //Restart 'List View'
                Intent secondActivity = new Intent(this, typeof(SnapImageScreen));
                this.StartActivity(secondActivity);
             }
        }
        
        /// <summary>
        /// Shows the zoom dialog; nothing here reads its result.
        /// </summary>
        public void ZoomBtnClick()
        { 
          FragmentTransaction ft = FragmentManager.BeginTransaction();
          zf_zoom = new ZoomFragment();
          zf_zoom.Show(ft, "dialog_fragment");
        }

        /// <summary>
        /// Asks for confirmation, then empties the record's measurements and resets zoom, counters
        /// and plane state to match the current mode.
        /// </summary>
        public void ClearMeasBtnClick() 
        {
          FragmentTransaction ft = FragmentManager.BeginTransaction();
          cmf_save = new ClearMeasurementFragment();

          cmf_save.ClearClicked += delegate(object s, ClearMeasurementFragment.DialogEventArgs ev)
          {
            mi_measurement.Measurements.Clear();
            // Children are removed from the last one back to i_drawstartnr, taking every polyline
            // and plane circle while keeping the image view and the views before it.
            while((myView as ViewGroup).ChildCount > i_drawstartnr)
            { (myView as ViewGroup).RemoveView((myView as ViewGroup).GetChildAt((myView as ViewGroup).ChildCount-1));}

            this.iv_measimage.ScaleX = 1.0f;
            this.iv_measimage.ScaleY = 1.0f;

            //Also reset the measurement buttons
            for(int i = i_drawstartnr; i < (myView as ViewGroup).ChildCount; i++)
            {
                  (myView as ViewGroup).GetChildAt(i).ScaleX = 1.0f;
                  (myView as ViewGroup).GetChildAt(i).ScaleY = 1.0f;
            }

            // Counters restart so the next tap begins a new shape; ground mode gets its default
            // plane back at once, while wall and plane modes clear b_wallset so two new plane
            // points must be picked.
            i_currnrpoints = 0;
            i_pointcnt = 0;
            i_wallpoints = 0;

            //for ground set default ground position
            if(mt_currtype == MeasurementImage.MeasType.ONGROUND)
            {
                b_wallset = true;
                d_normal[0] = 0;
                d_normal[1] = 1;
                d_normal[2] = 0;
                p_refpoint.X = 0;
                p_refpoint.Y = -1 * mi_measurement.RefHeight;
                p_refpoint.Z = 0;
            }
            else
            {
                b_wallset = false;
            }

            b_zoomclick = true;

            cmf_save.Dismiss();
          };
          cmf_save.Show(ft, "dialog_fragment");
        }

        /// <summary>
        /// Shows the sizes of one measurement in a dialog. Deleting from it removes the UIPolyLine
        /// drawn for that same Measurement object and then the entry in the record's list.
        /// </summary>
        public void MeasurementDetails(Measurement m_measurement)
        {
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            mdf_details = new MeasurementDetailFragment();
            mdf_details.Measurement = m_measurement;
            mdf_details.DeleteClicked += delegate(object s, MeasurementDetailFragment.DialogEventArgs ev)
            {
                for(int i = i_drawstartnr; i < (myView as ViewGroup).ChildCount; i++)
                {
                    UIPolyLine l = ((myView as ViewGroup).GetChildAt(i) as UIPolyLine);
                    if(l != null && l.Measurement == ev.Measurement)
                        (myView as ViewGroup).RemoveView(l);
                }
                mi_measurement.Measurements.Remove(ev.Measurement);
                mdf_details.Dismiss();
             };
            mdf_details.Show(ft, "dialog_fragment");
        }

        public void NotesBtnClick()
        {
            // The current notes are handed to the dialog under the "edttext" key as its starting
            // text.
            Bundle b_measureparams = new Bundle();
            b_measureparams.PutString("edttext",mi_measurement.Notes);
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            nf_notes = new NotesFragment();
            nf_notes.Arguments = b_measureparams;
            nf_notes.SaveClicked += delegate(object s, NotesFragment.DialogEventArgs ev)
            {
                mi_measurement.Notes = ev.Name;
                // Saving notes also saves the record; for a never-saved record this opens the name
                // dialog first.
                SaveMeasBtnClick();
                nf_notes.Dismiss();
            };
            nf_notes.Show(ft, "dialog_fragment");
        }

        /// <summary>
        /// Saves the record through MeasurementManager. A record not yet saved needs a name first,
        /// so the name dialog is shown; later saves only refresh the date and confirm with a
        /// centred toast.
        /// </summary>
        public void SaveMeasBtnClick()        
        {
          if(mi_measurement.IsSaved == false)
          {
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            onf_save = new ObjectNameFragment();

            onf_save.SaveClicked += delegate(object s, ObjectNameFragment.DialogEventArgs ev)
            {
                // A null or empty name is ignored and the dialog stays open, so the record is
                // written only once it has a name.
                if(ev.Name != null && string.Compare(ev.Name,"") != 0)
                {
                    mi_measurement.Name = ev.Name;
                    mi_measurement.Date = System.DateTime.Now;
                    mi_measurement.IsSaved = true;
                    MeasurementManager.SaveMeasurement(mi_measurement);
                    onf_save.Dismiss();
                }
              };
              onf_save.Show(ft, "dialog_fragment");
            }
            else
            {
                // Date is refreshed before writing, so the stored record carries the time of this
                // save.
                mi_measurement.Date = System.DateTime.Now;
                MeasurementManager.SaveMeasurement(mi_measurement);
                mi_measurement.IsSaved = true;
                Toast save_message = Toast.MakeText(this,GetString(Resource.String.message_job_saved),ToastLength.Short);
                save_message.SetGravity(GravityFlags.Center,0,0);
                save_message.Show();
            }
         }

         public void SaveImgBtnClick()
         {
             FragmentTransaction ft = FragmentManager.BeginTransaction();
             sfdf_save = new SaveFileDialogFragement();
             string folder = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/QuaviNo/User/";
             sfdf_save.FolderName = folder;

             // An empty name saves nothing. A name containing ".jpg" or ".jpeg" anywhere is used
             // unchanged, and any other gets ".jpg" appended, so "roof" becomes "roof.jpg". The
             // dialog closes in every case.
             sfdf_save.SaveClicked += delegate(object s, SaveFileDialogFragement.DialogEventArgs ev)
             {
                 string fileName = ev.Text;
                 if(string.Compare(fileName,"") != 0)
                 {
                    if(fileName.Contains(".jpg"))
                    {
                        SaveImg(fileName);
                    }
                    else if(fileName.Contains(".jpeg"))
                    {
                        SaveImg(fileName);                      
                    }
                    else
                    {
                        SaveImg(fileName+".jpg"); 
                    }
                 }

                 sfdf_save.Dismiss();
             };
             sfdf_save.Show(ft, "dialog_fragment");  
         }
         
         /// <summary>
         /// Writes a JPEG at quality 90 of the whole root layout, the photo together with the
         /// overlays as currently shown, into the user folder and returns its full path.
         /// FileMode.Create replaces an existing file of the same name.
         /// </summary>
         public string SaveImg(string s_filename)
         {
                  //The folder where the image is supposed to be saved

                  string mfolder =Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/QuaviNo/User/";
                  // The folder is created, with any missing parents, when it is not yet a
                  // directory.
                  Java.IO.File file = new Java.IO.File(mfolder);

                  if(!file.IsDirectory)
                  {
                     file.Mkdirs();
                  }

                  string filePath = System.IO.Path.Combine(mfolder, s_filename);
                  var stream = new FileStream(filePath, FileMode.Create);

                  var v = (myView as ViewGroup);
                  // The drawing cache is enabled only for the capture and then restored to its
                  // former setting.
                  bool cacheAllowed = v.DrawingCacheEnabled;
                  v.DrawingCacheEnabled = true;
                  Bitmap cachedBitmap = v.GetDrawingCache(true);
                  cachedBitmap.Compress(Bitmap.CompressFormat.Jpeg, 90, stream);

                  v.DrawingCacheEnabled = cacheAllowed;

                  //Save and close stream
                  stream.Flush();
                  stream.Close();
   
                  return filePath;
          }
          
         /// <summary>
         /// Shares the current view as an image together with a text list of the measurements
         /// through the system chooser.
         /// </summary>
         public void MailBtnClick()
         {
             // Each share overwrites the same attachement.jpg in the user folder.
             string imagePath = SaveImg("attachement.jpg");
             Java.IO.File imgFile = new Java.IO.File(imagePath);

            Android.Net.Uri imageUri = Android.Net.Uri.FromFile(imgFile);     
            imgFile.SetReadable(true,false);
             
             Intent shareIntent = new Intent(Intent.ActionSend);

            StringBuilder stringBuilderReport1 = new StringBuilder();
            
            stringBuilderReport1.Append(this.GetString(Resource.String.mailheader_projectNo));
            stringBuilderReport1.Append(": ");
            stringBuilderReport1.Append(mi_measurement.Name);

            StringBuilder stringBuilder1 = new StringBuilder();
            
            stringBuilder1.Append(this.GetString(Resource.String.message_attachement));
            stringBuilder1.Append(mi_measurement.Name);
            stringBuilder1.Append("\n");
            stringBuilder1.Append("\n");
            stringBuilder1.Append(this.GetString(Resource.String.message_mailmeasurements));

            // Each measurement gets a line "#n: " followed by its Length if nonzero, its Height if
            // nonzero, and the record's unit; a Length of 2.5 with Height 0 and unit "m" gives
            // "#1: 2.5m".
            int i_metcnt = 1;
            foreach (Measurement data1 in mi_measurement.Measurements)
            {
              stringBuilder1.Append("#");
              stringBuilder1.Append(i_metcnt);
              stringBuilder1.Append(": ");
              if(data1.Length != 0)
                  stringBuilder1.Append(data1.Length);
              if(data1.Height != 0)
                  stringBuilder1.Append(data1.Height);
              stringBuilder1.Append(mi_measurement.RefUnit);
              stringBuilder1.Append("\n");

              i_metcnt++;
            }

            shareIntent.PutExtra(Intent.ExtraText,stringBuilder1.ToString());
            
            shareIntent.PutExtra(Intent.ExtraStream,imageUri);
            // The image is passed as a file URI made readable by everyone, with read permission
            // granted to the receiving app.
            shareIntent.AddFlags(ActivityFlags.GrantReadUriPermission);

            shareIntent.SetType("image/jpeg");

            // The chooser lets the user pick the app that receives the image and text.
            this.StartActivity(Intent.CreateChooser(shareIntent,"Share with"));
         }

         /// <summary>
         /// Releases this screen's resources before it finishes and deletes the record and its
         /// photo when it was never saved. It nulls fields that other members use without checks,
         /// so it is meant to run once, just before Finish.
         /// </summary>
         private void CleanUp()
         {
           //Clean up unsaved images
            if(mi_measurement.IsSaved == false)
            {
                // Removing the unsaved record and its System image keeps abandoned measurements
                // from staying on storage.
                MeasurementManager.DeleteMeasurement(mi_measurement.ID);
                string SDCardRoot = Android.OS.Environment.ExternalStorageDirectory.ToString();
                Java.IO.File file = new Java.IO.File(SDCardRoot+"/QuaviNo/System/",mi_measurement.ID.ToString()+".jpg");
                bool b_deleted = file.Delete();
            }

            // All child views are detached before the layout itself is disposed.
            if(myView != null)
            {
               (myView as ViewGroup).RemoveAllViews();
               (myView as ViewGroup).Dispose();
               myView = null;
            }

            // The bitmap is recycled only after the views holding it have been removed, so nothing
            // draws it afterwards.
            bmp.Recycle();
            bmp = null;
            iv_measimage.Dispose();
            iv_measimage = null;
            if(FinalAd != null)
            { 
                FinalAd.Dispose();
                FinalAd = null;
            }

            if(sfdf_save != null)
            {
               sfdf_save.Dispose();
               sfdf_save = null;
            }
            GC.Collect();
         }


        /// <summary>
        /// Rebuilds one UIPolyLine overlay per stored measurement, each inserted directly above the
        /// image view.
        /// </summary>
        private void DrawMeasurements()
        {
            int i_cntr = 0;
            foreach(Measurement m_meas in mi_measurement.Measurements)
            {
                // Each overlay gets the image offsets so its points, stored relative to the image,
                // land at the right place in the root layout.
                UIPolyLine pl_measurement = new UIPolyLine(this,myView,mi_measurement,m_meas,d_xoff,d_yoff,Resources.DisplayMetrics);
                (myView as ViewGroup).AddView(pl_measurement,i_drawstartnr);
                pl_measurement.Invalidate();
                i_cntr++;
            }
        }

        /// <summary>
        /// Forwards a confirmed single tap as one tap with its motion event.
        /// </summary>
        private void ImageTouch(object sender, GestureDetector.SingleTapConfirmedEventArgs ev)
        {
            ImageClickHandling(1,ev.Event);
        }

        /// <summary>
        /// Handles a tap on the image in one of two modes. With a plane set, taps build the current
        /// measurement; without one, taps pick the two points that define a wall or a parallel
        /// plane. In both modes each point needs a zoom tap followed by a recording tap.
        /// </summary>
        public void ImageClickHandling(int i_nroftaps, MotionEvent e)
        {
            // Tap position relative to the image view; points store it as GroundU and GroundV,
            // while circles and overlay pivots add the image offset.
            float[] f_pts = {e.GetX(),e.GetY()};
            if(b_wallset == true)
            { 
            Measurement m_current;
                // A new measurement starts on the zoom tap of its first point: it takes the
                // current geometry and copies of the plane, is appended to the list, and gets an
                // overlay whose double tap opens its details.
                if(i_currnrpoints == 0 && b_zoomclick == true)
                {
                      m_current = new Measurement();
                      m_current.Geometry = mg_currgeom;
                      i_pointcnt = 0;
                      // The measurement receives its own copies of d_normal and p_refpoint, so
                      // later changes to the screen's plane leave measurements already taken alone.
                      m_current.Normal = (double[])d_normal.Clone();
                      m_current.Plane = new QuaviNo.Core.Point { X = p_refpoint.X, Y = p_refpoint.Y, Z = p_refpoint.Z };
                      mi_measurement.Measurements.Add(m_current);
                      UIPolyLine pl_measurement = new UIPolyLine(this,myView,mi_measurement,mi_measurement.Measurements[mi_measurement.Measurements.Count-1],d_xoff,d_yoff,Resources.DisplayMetrics);
                      pl_measurement.m_GestureDetector.DoubleTap += delegate(object sender, GestureDetector.DoubleTapEventArgs dtev){MeasurementDetails(pl_measurement.Measurement);};
                      (myView as ViewGroup).AddView(pl_measurement,i_drawstartnr);
                }
                else
                {
                    // Otherwise the tap continues the last measurement in the list, which is the
                    // one begun by the zoom tap of its first point.
                    m_current = mi_measurement.Measurements[mi_measurement.Measurements.Count-1];
                }

                // Points are only added while the shape still needs some, so NrOfPoints caps each
                // measurement.
                if(m_current.Points.Count < (m_current.NrOfPoints))
                {
                    // The zoom tap scales the image and every overlay by Calibration.Zoom about
                    // the tap, the overlays using the tap moved by the image offset, so everything
                    // stays aligned.
                    if(b_zoomclick == true)
                    {
                        iv_measimage.PivotX = f_pts[0];
                        iv_measimage.PivotY = f_pts[1];

                        iv_measimage.ScaleX = (float)Calibration.Zoom;
                        iv_measimage.ScaleY = (float)Calibration.Zoom;

                        //Also set the measurement buttons
                        for(int i = i_drawstartnr; i < (myView as ViewGroup).ChildCount; i++)
                        {
                            (myView as ViewGroup).GetChildAt(i).PivotX = (float)(f_pts[0]+d_xoff);
                            (myView as ViewGroup).GetChildAt(i).PivotY = (float)(f_pts[1]+d_yoff);

                            (myView as ViewGroup).GetChildAt(i).ScaleX = (float)Calibration.Zoom;
                            (myView as ViewGroup).GetChildAt(i).ScaleY = (float)Calibration.Zoom;
                        }

                        b_zoomclick = false;
                    }
                    else
                    {
                        // The recording tap stores the raw image position; the case below converts
                        // it according to the geometry.
                        QuaviNo.Core.Point p_pnt = new QuaviNo.Core.Point();
                        p_pnt.GroundU = (double)f_pts[0];
                        p_pnt.GroundV = (double)f_pts[1];
                        m_current.Points.Add(p_pnt);
                        i_pointcnt = m_current.Points.Count;
                        // i_currnrpoints advances modulo the shape's point count. For NrOfPoints
                        // 3, successive points set it to 1, 2 and then 0, so below 1 and 2 name
                        // the first and second point and 0 the closing one.
                        if(i_currnrpoints < (m_current.NrOfPoints-1))
                        { 
                            i_currnrpoints++;
                        }
                        else
                        {
                            i_currnrpoints = 0; 
                        }

                        // PointXZCoord is applied to points on the plane and PointYCoord to points
                        // that rise vertically from the previous one; a size is then computed
                        // between the last two points when they close a segment, and the ...ID
                        // values number the sizes in the order they were taken.
                        switch(m_current.Geometry)
                        {
                          // A line is complete when i_currnrpoints wraps; its length is the
                          // distance between its last two points, and the detail dialog opens.
                          case(Measurement.MeasurementGeometry.LINE):
                                m_current.PointXZCoord(mi_measurement,i_pointcnt-1);
                                if(i_currnrpoints == 0) 
                                {
                                    m_current.Length = m_current.CalculateLength(i_pointcnt-2,i_pointcnt-1);
                                    m_current.LengthID= 1;
                                    MeasurementDetails(m_current);
                                }
                          break;

                          // The first point is placed on the plane and the closing point
                          // vertically above it; the height is the distance between the two.
                          case(Measurement.MeasurementGeometry.HEIGHT):
                               if(i_currnrpoints == 1) m_current.PointXZCoord(mi_measurement,i_pointcnt-1);
                               if(i_currnrpoints == 0) 
                               {
                                   m_current.PointYCoord(mi_measurement,i_pointcnt-1);
                                   m_current.Height = m_current.CalculateLength(i_pointcnt-2,i_pointcnt-1);
                                   m_current.HeightID= 1;
                                   MeasurementDetails(m_current);
                                }
                          break;

                          // The two points span a diameter; the area is π (L/2)² rounded to two
                          // decimals, so L = 2 gives 3.14.
                          case(Measurement.MeasurementGeometry.CIRCLE):
                              m_current.PointXZCoord(mi_measurement,i_pointcnt-1);
                               if(i_currnrpoints == 0) 
                               {
                                   m_current.Length = m_current.CalculateLength(i_pointcnt-2,i_pointcnt-1);
                                   m_current.LengthID=1;
                                   m_current.Area = Math.Round(Math.Pow(m_current.Length/2,2)*Math.PI,2);
                                   MeasurementDetails(m_current);
                                }
                          break;

                          // The second point closes the length (point 1 to 2) and the closing
                          // point the width (point 2 to 3); the area is width × length, so 3 and 2
                          // give 6.
                          case(Measurement.MeasurementGeometry.RECTANGLE):
                              m_current.PointXZCoord(mi_measurement,i_pointcnt-1);
                               if(i_currnrpoints == 2) 
                               {
                                   m_current.Length = m_current.CalculateLength(i_pointcnt-2,i_pointcnt-1);
                                   m_current.LengthID=1;
                               }
                               if(i_currnrpoints == 0) 
                               {
                                   m_current.Width = m_current.CalculateLength(i_pointcnt-2,i_pointcnt-1);
                                   m_current.WidthID=2;
                                   m_current.Area = Math.Round(m_current.Width*m_current.Length,2);
                                   MeasurementDetails(m_current);
                                }
                          break;

                          case(Measurement.MeasurementGeometry.CYLINDER):
                               // In a cylinder points 1 and 2 lie on the plane and the last
                               // point, 3 (i_currnrpoints back at 0), stands vertically over
                               // point 2. The diameter is from point 1 to point 2 and the height
                               // from point 2 to point 3. The volume is (d/2)² × π × h. For d=2
                               // and h=3 that is 9.42.
                               if(i_currnrpoints <= 2) m_current.PointXZCoord(mi_measurement,i_pointcnt-1);
                               if(i_currnrpoints == 0) m_current.PointYCoord(mi_measurement,i_pointcnt-1);   
                               if(i_currnrpoints == 2) 
                               {
                                   m_current.Length = m_current.CalculateLength(i_pointcnt-2,i_pointcnt-1);
                                   m_current.LengthID=1;
                               }
                               if(i_currnrpoints == 0) 
                               {
                                   m_current.Height = m_current.CalculateLength(i_pointcnt-2,i_pointcnt-1);
                                   m_current.HeightID=2;
                                   m_current.Volume =  Math.Round(Math.Pow(m_current.Length/2,2)*Math.PI*m_current.Height,2);
                                   MeasurementDetails(m_current);
                               }
                          break;

                          case(Measurement.MeasurementGeometry.BOX):
                               // In a box the first three points lie on the plane and the last,
                               // the fourth, is vertical. The length is from point 1 to 2, the
                               // width from point 2 to 3, and the height from point 3 to 4. All
                               // three are multiplied for the volume.
                               if(i_currnrpoints <=  3) m_current.PointXZCoord(mi_measurement,i_pointcnt-1);
                               if(i_currnrpoints == 0) m_current.PointYCoord(mi_measurement,i_pointcnt-1);   
                               if(i_currnrpoints == 2) 
                               {
                                   m_current.Length = m_current.CalculateLength(i_pointcnt-2,i_pointcnt-1);
                                   m_current.LengthID=1;
                               }
                               if(i_currnrpoints == 3) 
                               {
                                   m_current.Width = m_current.CalculateLength(i_pointcnt-2,i_pointcnt-1);
                                   m_current.WidthID=2;
                               }
                               if(i_currnrpoints == 0) 
                               {
                                   m_current.Height = m_current.CalculateLength(i_pointcnt-2,i_pointcnt-1);
                                   m_current.HeightID=3;
                                   m_current.Volume = Math.Round(m_current.Length*m_current.Width*m_current.Height,2);
                                   MeasurementDetails(m_current);
                               }
                          break;

                          // Points 1 and 2 lie on the plane and give the length; point 3 rises
                          // vertically and gives the height from point 2; points 4 and 5 lie on
                          // the plane again and give the width. The test i_currnrpoints <= 2 also
                          // holds for 0, so the closing point is converted on the plane. Length 2,
                          // height 1.5 and width 4 give a volume of 12.
                          case(Measurement.MeasurementGeometry.BOX2):
                              if(i_currnrpoints <=  2) m_current.PointXZCoord(mi_measurement,i_pointcnt-1);
                              if(i_currnrpoints == 3) m_current.PointYCoord(mi_measurement,i_pointcnt-1);   
                              if(i_currnrpoints == 4) m_current.PointXZCoord(mi_measurement,i_pointcnt-1);   
                              if(i_currnrpoints == 2) 
                              { 
                                  m_current.Length = m_current.CalculateLength(i_pointcnt-2,i_pointcnt-1);
                                  m_current.LengthID=1;
                              }
                              if(i_currnrpoints == 3) 
                              {
                                  m_current.Height = m_current.CalculateLength(i_pointcnt-2,i_pointcnt-1);
                                  m_current.HeightID=2;

                              }
                              if(i_currnrpoints == 0) 
                              {
                                  m_current.Width = m_current.CalculateLength(i_pointcnt-2,i_pointcnt-1);
                                  m_current.WidthID=3;  
                                  m_current.Volume = Math.Round(m_current.Length*m_current.Width*m_current.Height,2);
                                  MeasurementDetails(m_current);
                              }
                          break;
                       }
                      
                       // After each recorded point the zoom is undone so the next tap sees the
                       // whole image again.
                       iv_measimage.ScaleX = 1.0f;
                       iv_measimage.ScaleY = 1.0f;

                        //Also reset the measurement buttons
                        for(int i = i_drawstartnr; i < (myView as ViewGroup).ChildCount; i++)
                        {

                            (myView as ViewGroup).GetChildAt(i).ScaleX = 1.0f;
                            (myView as ViewGroup).GetChildAt(i).ScaleY = 1.0f;
                        }

                       // The next tap zooms again, either for the next point or to start a new
                       // measurement.
                       b_zoomclick = true;
                    }
                }
            }
            // Plane-picking branch, reached after wall or plane mode is chosen; like measuring,
            // each plane point takes a zoom tap and then a recording tap.
            if(b_wallset == false)
            {
                 // Zoom tap: same scaling of image and overlays as in the measuring branch.
                 if(b_zoomclick == true)
                  {
                        iv_measimage.PivotX = f_pts[0];
                        iv_measimage.PivotY = f_pts[1];

                        iv_measimage.ScaleX = (float)Calibration.Zoom;
                        iv_measimage.ScaleY = (float)Calibration.Zoom;

                        //Also set the measurement buttons
                        for(int i = i_drawstartnr; i < (myView as ViewGroup).ChildCount; i++)
                        {
                            (myView as ViewGroup).GetChildAt(i).PivotX = (float)(f_pts[0]+d_xoff);
                            (myView as ViewGroup).GetChildAt(i).PivotY = (float)(f_pts[1]+d_yoff);

                            (myView as ViewGroup).GetChildAt(i).ScaleX = (float)Calibration.Zoom;
                            (myView as ViewGroup).GetChildAt(i).ScaleY = (float)Calibration.Zoom;
                        }

                        b_zoomclick = false;
                  }
                  else
                  {
                      // Counts recording taps only; zoom taps leave i_wallpoints unchanged.
                      i_wallpoints++;
                      if(mt_currtype == MeasurementImage.MeasType.ONWALL)
                      {
                          // The first wall point is stored as Plane1 in image coordinates and
                          // marked by a circle appended after all other children.
                          if(i_wallpoints == 1)
                          {
                                  mi_measurement.Plane1 = new QuaviNo.Core.Point();
                                  mi_measurement.Plane1.GroundU = (double)f_pts[0];
                                  mi_measurement.Plane1.GroundV = (double)f_pts[1];

                                  uic_planepoint1 = new UICircle(this,f_pts[0]+d_xoff,f_pts[1]+d_yoff,Resources.DisplayMetrics);
                                  (myView as ViewGroup).AddView(uic_planepoint1,(myView as ViewGroup).ChildCount);
                                  uic_planepoint1.SetPaint(255,255,0,0,1);
                                  uic_planepoint1.Invalidate();

                          }
                          else
                          {
                                  mi_measurement.Plane2 = new QuaviNo.Core.Point();
                                  mi_measurement.Plane2.GroundU = (double)f_pts[0];
                                  mi_measurement.Plane2.GroundV = (double)f_pts[1];

                                  uic_planepoint2 = new UICircle(this,f_pts[0]+d_xoff,f_pts[1]+d_yoff,Resources.DisplayMetrics);
                                  (myView as ViewGroup).AddView(uic_planepoint2,(myView as ViewGroup).ChildCount);
                                  uic_planepoint2.SetPaint(255,255,0,0,1);
                                  uic_planepoint2.Invalidate();

                                  // With the second point the wall becomes the reference plane,
                                  // and following taps build measurements again.
                                  b_wallset = true;

                                  // The wall's normal comes from WallNormal using the image
                                  // centre, the record's angles, focus and -RefHeight; the
                                  // reference point is then the midpoint of the two plane points'
                                  // X, Y and Z as they stand after that call, so X values of 1 and
                                  // 3 give 2.
                                  d_normal = mi_measurement.WallNormal((double)(iv_measimage.Width/2),(double)(iv_measimage.Height/2),mi_measurement.AngleX,mi_measurement.AngleZ,mi_measurement.Focus,-1*mi_measurement.RefHeight);
                                  p_refpoint.X = (mi_measurement.Plane1.X+mi_measurement.Plane2.X)/2;
                                  p_refpoint.Y = (mi_measurement.Plane1.Y+mi_measurement.Plane2.Y)/2;
                                  p_refpoint.Z = (mi_measurement.Plane1.Z+mi_measurement.Plane2.Z)/2;

                                  //Open wall help if necessary
                                  if(Calibration.ShowHelp == true || Calibration.FirstWallMeas == true)
                                  {
                                        FragmentTransaction ft = FragmentManager.BeginTransaction();
                                        hmwf_measurewall = new HelpMeasureWallFragment();
                                        hmwf_measurewall.Show(ft, "dialog_fragment");
                                        Calibration.FirstWallMeas = false;
                                        Calibration.SaveCalibration();
                                        // Setting b_showgeometry makes the pre-draw handler open
                                        // the geometry submenu on the next draw, after the help
                                        // dialog appears.
                                        b_showgeometry = true;
                                  }

                          }
                      }

                      // Parallel-plane mode picks two points just like the wall, but uses them
                      // only to set the plane's height.
                      if(mt_currtype == MeasurementImage.MeasType.PARALLELGROUND)
                      {
                          if(i_wallpoints == 1)
                          {
                                  mi_measurement.Plane1 = new QuaviNo.Core.Point();
                                  mi_measurement.Plane1.GroundU = (double)f_pts[0];
                                  mi_measurement.Plane1.GroundV = (double)f_pts[1];

                                  uic_planepoint1 = new UICircle(this,f_pts[0]+d_xoff,f_pts[1]+d_yoff,Resources.DisplayMetrics);
                                  (myView as ViewGroup).AddView(uic_planepoint1,(myView as ViewGroup).ChildCount);
                                  uic_planepoint1.SetPaint(255,255,0,0,1);
                                  uic_planepoint1.Invalidate();
                          }
                          else
                          {
                                  mi_measurement.Plane2 = new QuaviNo.Core.Point();
                                  mi_measurement.Plane2.GroundU = (double)f_pts[0];
                                  mi_measurement.Plane2.GroundV = (double)f_pts[1];

                                  uic_planepoint2 = new UICircle(this,f_pts[0]+d_xoff,f_pts[1]+d_yoff,Resources.DisplayMetrics);
                                  (myView as ViewGroup).AddView(uic_planepoint2,(myView as ViewGroup).ChildCount);
                                  uic_planepoint2.SetPaint(255,255,0,0,1);
                                  uic_planepoint2.Invalidate();

                                  b_wallset = true;

                                  // Only Y of the reference point changes: the plane keeps the
                                  // normal (0,1,0) and X = Z = 0 set when plane mode was chosen,
                                  // so it is a horizontal plane at the height PlaneHeight returns.
                                  p_refpoint.Y = mi_measurement.PlaneHeight((double)(iv_measimage.Width/2),(double)(iv_measimage.Height/2),mi_measurement,-1*mi_measurement.RefHeight);

                                  //Open plane help if necessary
                                  if(Calibration.ShowHelp == true || Calibration.FirstPlaneMeas == true)
                                  {
                                        FragmentTransaction ft = FragmentManager.BeginTransaction();
                                        hmpf_measureplane = new HelpMeasurePlaneFragment();
                                        hmpf_measureplane.Show(ft, "dialog_fragment");
                                        Calibration.FirstPlaneMeas = false;
                                        Calibration.SaveCalibration();
                                        b_showgeometry = true;
                                  }
                          }

                      }

                        // After a plane point is recorded the zoom is undone like after a
                        // measurement point.
                        iv_measimage.ScaleX = 1.0f;
                        iv_measimage.ScaleY = 1.0f;

                        //Also reset the measurement buttons
                        for(int i = i_drawstartnr; i < (myView as ViewGroup).ChildCount; i++)
                        {

                            (myView as ViewGroup).GetChildAt(i).ScaleX = 1.0f;
                            (myView as ViewGroup).GetChildAt(i).ScaleY = 1.0f;
                        }

                       b_zoomclick = true;
                  }
            }
            // The root layout is redrawn so new overlays and changed scales show at once.
            myView.Invalidate();
        }
		
		/// <summary>
		/// Builds the menu and resets the mode to ground with a line geometry, matching the ground
		/// plane set in OnCreate.
		/// </summary>
		public override bool OnCreateOptionsMenu (IMenu menu)
		{
            base.OnCreateOptionsMenu(menu);

            var inflater = this.MenuInflater;
            inflater.Inflate(Resource.Menu.actionbarmenulist,menu);
            mainmenu = menu;
            // The icon shown for the type item reflects the current ground mode.
            mt_currtype = MeasurementImage.MeasType.ONGROUND;
            IMenuItem item = mainmenu.FindItem(Resource.Id.menuitegroundImage);
            item.SetIcon(Resource.Drawable.overwall);
            mg_currgeom = Measurement.MeasurementGeometry.LINE;
            item = mainmenu.FindItem(Resource.Id.submenuitemgeometry);
            item.SetIcon(Resource.Drawable.indicator);

            // NrOfMeasurements is checked before it is incremented, so the type submenu opens by
            // itself on the first two menu creations: counter 0 shows it and becomes 1, 1 shows it
            // and becomes 2, and from 2 on it stays closed unless ShowHelp is on.
            if(Calibration.ShowHelp == true || Calibration.NrOfMeasurements <= 1)
            { 
                b_showmeastype = true;
            }

            //Initiate onetime pop-up in case of first use
            Calibration.NrOfMeasurements++;
            Calibration.SaveCalibration();

            return true;
		}

		
		/// <summary>
		/// Applies a menu choice: plane modes reset plane state and zoom, geometry items choose the
		/// shape for the next measurement, and the rest open dialogs, share, save or leave.
		/// </summary>
		public override bool OnOptionsItemSelected (IMenuItem item)
		{
            // The type and geometry items are looked up once so their icons and titles can follow
            // the choice.
            IMenuItem geomitem = mainmenu.FindItem(Resource.Id.submenuitemgeometry);
            IMenuItem currtypeitem = mainmenu.FindItem(Resource.Id.menuitegroundImage);

            switch(item.ItemId)
            {
                // This item selects ground mode: the default ground plane is restored, any plane
                // circles are removed and zoom and counters reset.
                case(Resource.Id.menuitemWallImage):
                    mt_currtype = MeasurementImage.MeasType.ONGROUND;
                    currtypeitem.SetIcon(Resource.Drawable.overwall);

                    IMenuItem submeasitem = mainmenu.FindItem(Resource.Id.menuitemLength);
                    submeasitem.SetTitle(Resource.String.geoline);
                    submeasitem = mainmenu.FindItem(Resource.Id.menuitemHeight);
                    submeasitem.SetTitle(Resource.String.geoheight);

                    // Ground mode needs no plane points, so taps go straight to measuring.
                    b_wallset = true;
                    i_wallpoints = 0;
                    d_normal[0] = 0;
                    d_normal[1] = 1;
                    d_normal[2] = 0;
                    p_refpoint.X = 0;
                    p_refpoint.Y = -1 * mi_measurement.RefHeight;
                    p_refpoint.Z = 0;

                    // Circles from an earlier wall or plane pick are detached and disposed.
                    if(uic_planepoint1 != null)
                    {
                        (myView as ViewGroup).RemoveView(uic_planepoint1);
                        uic_planepoint1.Dispose();
                    }

                    if(uic_planepoint2 != null)
                    {
                        (myView as ViewGroup).RemoveView(uic_planepoint2);
                        uic_planepoint2.Dispose();
                    }

                    this.iv_measimage.ScaleX = 1.0f;
                    this.iv_measimage.ScaleY = 1.0f;

                    //Also reset the measurement buttons
                    for(int i = i_drawstartnr; i < (myView as ViewGroup).ChildCount; i++)
                    {
                        (myView as ViewGroup).GetChildAt(i).ScaleX = 1.0f;
                        (myView as ViewGroup).GetChildAt(i).ScaleY = 1.0f;
                    }

                    // Counters restart, so a partly entered shape stays as it is in the list and
                    // the next tap begins a new one.
                    i_currnrpoints = 0;
                    i_pointcnt = 0;
                    if(Calibration.ShowHelp == true || Calibration.FirstGroundMeas == true)
                    {    
                        //Open settings help window
                        FragmentTransaction ft = FragmentManager.BeginTransaction();
                        hmgf_measureground = new HelpMeasureGroundFragment();
                        hmgf_measureground.Show(ft, "dialog_fragment");
                        b_showgeometry = true;
                        iv_measimage.Invalidate();
                        Calibration.FirstGroundMeas = false;
                        Calibration.SaveCalibration();
                     }

                     b_zoomclick = true;
                     break;

                // Wall mode: the length and height items are retitled for a wall, and the
                // reference plane is defined by the next two recorded points.
                case(Resource.Id.menuitemWall):
                    mt_currtype = MeasurementImage.MeasType.ONWALL;
                    currtypeitem.SetIcon(Resource.Drawable.sidewall);

                    IMenuItem submeitem = mainmenu.FindItem(Resource.Id.menuitemLength);
                    submeitem.SetTitle(Resource.String.geowidth);
                    submeitem = mainmenu.FindItem(Resource.Id.menuitemHeight);
                    submeitem.SetTitle(Resource.String.geolength);

                    // b_wallset false routes the next taps to plane picking; d_normal and
                    // p_refpoint keep their old values until the second wall point replaces them.
                    b_wallset = false;
                    i_wallpoints = 0;

                    if(uic_planepoint1 != null)
                    {
                        (myView as ViewGroup).RemoveView(uic_planepoint1);
                        uic_planepoint1.Dispose();
                    }

                    if(uic_planepoint2 != null)
                    {
                        (myView as ViewGroup).RemoveView(uic_planepoint2);
                        uic_planepoint2.Dispose();
                    }

                    this.iv_measimage.ScaleX = 1.0f;
                    this.iv_measimage.ScaleY = 1.0f;

                    //Also reset the measurement buttons
                    for(int i = i_drawstartnr; i < (myView as ViewGroup).ChildCount; i++)
                    {
                        (myView as ViewGroup).GetChildAt(i).ScaleX = 1.0f;
                        (myView as ViewGroup).GetChildAt(i).ScaleY = 1.0f;
                    }

                    i_currnrpoints = 0;
                    i_pointcnt = 0;
                    if(Calibration.ShowHelp == true || Calibration.FirstWallMeas == true)
                    {    
                        //Open settings help window
                        FragmentTransaction ft = FragmentManager.BeginTransaction();
                        hswf_selectwall = new HelpSelectWallFragment();
                        hswf_selectwall.Show(ft, "dialog_fragment");
                    }
                    break;

                // Parallel-plane mode: the normal is reset to point up and X and Z to 0 at once,
                // while Y waits for the second plane point.
                case(Resource.Id.menuitemPlane):
                    mt_currtype = MeasurementImage.MeasType.PARALLELGROUND;
                    currtypeitem.SetIcon(Resource.Drawable.selectplane);

                    IMenuItem subMeasitem = mainmenu.FindItem(Resource.Id.menuitemLength);
                    subMeasitem.SetTitle(Resource.String.geoline);
                    subMeasitem = mainmenu.FindItem(Resource.Id.menuitemHeight);
                    subMeasitem.SetTitle(Resource.String.geoheight);

                    b_wallset = false;
                    i_wallpoints = 0;

                    d_normal[0] = 0;
                    d_normal[1] = 1;
                    d_normal[2] = 0;

                    // Y of p_refpoint is left unchanged here and is replaced by PlaneHeight after
                    // the second plane point.
                    p_refpoint.X = 0;
                    p_refpoint.Z = 0;

                    if(uic_planepoint1 != null)
                    {
                        (myView as ViewGroup).RemoveView(uic_planepoint1);
                        uic_planepoint1.Dispose();
                    }

                    if(uic_planepoint2 != null)
                    {
                        (myView as ViewGroup).RemoveView(uic_planepoint2);
                        uic_planepoint2.Dispose();
                    }

                    this.iv_measimage.ScaleX = 1.0f;
                    this.iv_measimage.ScaleY = 1.0f;

                    //Also reset the measurement buttons
                    for(int i = i_drawstartnr; i < (myView as ViewGroup).ChildCount; i++)
                    {
                        (myView as ViewGroup).GetChildAt(i).ScaleX = 1.0f;
                        (myView as ViewGroup).GetChildAt(i).ScaleY = 1.0f;
                    }

                    i_currnrpoints = 0;
                    i_pointcnt = 0;
                    if(Calibration.ShowHelp == true || Calibration.FirstPlaneMeas == true)
                    {    
                        //Open settings help window
                        FragmentTransaction ft = FragmentManager.BeginTransaction();
                        hspf_selectplane = new HelpSelectPlaneFragment();
                        hspf_selectplane.Show(ft, "dialog_fragment");
                    }
                    break;

                // Geometry items only change mg_currgeom and the icon; ImageClickHandling reads
                // mg_currgeom only when it creates a measurement, so the choice applies from the
                // next one started.
                case(Resource.Id.menuitemCylinder):
                    mg_currgeom = Measurement.MeasurementGeometry.CYLINDER;
                    geomitem.SetIcon(Resource.Drawable.cylin);
                    break;

                case(Resource.Id.menuitemPipe):
                    mg_currgeom = Measurement.MeasurementGeometry.BOX2;
                    geomitem.SetIcon(Resource.Drawable.selectprojectpipe);
                    break;

                case(Resource.Id.menuitemCircumference):
                    mg_currgeom = Measurement.MeasurementGeometry.CIRCLE;
                    geomitem.SetIcon(	Resource.Drawable.circumference);
                    break;

                case(Resource.Id.menuitemSurface):
                    mg_currgeom = Measurement.MeasurementGeometry.RECTANGLE;
                    geomitem.SetIcon(Resource.Drawable.surface);
                    break;

                case(Resource.Id.menuitemBox):
                    mg_currgeom = Measurement.MeasurementGeometry.BOX;
                    geomitem.SetIcon(Resource.Drawable.box);
                    break;

                case(Resource.Id.menuitemHeight):
                    mg_currgeom = Measurement.MeasurementGeometry.HEIGHT;
                    geomitem.SetIcon(Resource.Drawable.doubleindicator);
                    break;

                // Choosing length also sets the geometry item's title, which depends on whether
                // the current mode is wall or not.
                case(Resource.Id.menuitemLength):
                    mg_currgeom = Measurement.MeasurementGeometry.LINE;
                    geomitem.SetIcon(Resource.Drawable.indicator);
                    if(mt_currtype == MeasurementImage.MeasType.ONWALL)
                    {
                        geomitem.SetTitle(Resource.String.geolength);
                    }
                    else
                    {
                        geomitem.SetTitle(Resource.String.geoline);
                    }
                    break;

                case(Resource.Id.menuitemSaveMeas):
                    SaveMeasBtnClick();
                    break;

                case(Resource.Id.submenuitemSavejpg):
                     SaveImgBtnClick();   
                    break;

                case(Resource.Id.submenuitemEmail):
                   MailBtnClick();                    
                    break;

                // Opens the list of saved measurements as a dialog over this screen.
                case(Resource.Id.menuitemJobList):
                      FragmentTransaction ftlist = FragmentManager.BeginTransaction();
                      mlf_list = new MeasurementListFragment();
                      mlf_list.Show(ftlist, "dialog_fragment");
                    break;

                case(Resource.Id.submenuitemNotes):
                    NotesBtnClick();
                    break;

                case(Resource.Id.submenuitemmeasurementEnlarge):
                    ZoomBtnClick();
                    break;

                case(Resource.Id.submenuitemClearimage):
                    ClearMeasBtnClick();
                    break;

                 // Opens the setup screen for this record, passing its ID; this activity is not
                 // finished.
                 case(Resource.Id.submenuitemSetupmeasurement):
                    Intent ThirdActivity = new Intent(this, typeof(SetupScreen));
                    ThirdActivity.PutExtra("MeasurementID",mi_measurement.ID);
                    this.StartActivity(ThirdActivity);
                    break;

                // Exits like the back key, except that b_backpressed stays false, so CloseAd does
                // not reopen SnapImageScreen and no list screen is started here.
                case(Resource.Id.submenuitemLeaveMeasurement):
                    if(FinalAd != null)
                    {
                        if(FinalAd.IsLoaded)
                        {
                            FinalAd.Show();
                        } 
                        else
                        {
                            CleanUp();
                            Finish();
                        } 
                    }
                    else
                    {
                        CleanUp();
                        Finish();
                    } 
                    break;
            }

			// The base result is returned for every item, including those handled above.
			return base.OnOptionsItemSelected (item);
		}

        /// <summary>
        /// The hardware menu key opens the ground-measuring help and is consumed; other keys go to
        /// the base handler.
        /// </summary>
        public override bool OnKeyUp(Android.Views.Keycode keyCode,KeyEvent e)
        {
            if(keyCode == Keycode.Menu)
            {
                //Open help window on click
                FragmentTransaction ft = FragmentManager.BeginTransaction();
                hmgf_measureground = new HelpMeasureGroundFragment();
                hmgf_measureground.Show(ft, "dialog_fragment");
                return true;
            }
            else
            {
                return base.OnKeyUp(keyCode, e);
            }
        }

        /// <summary>
        /// Maps the EXIF orientation tag of the file at path to degrees: Rotate90, Rotate180 and
        /// Rotate270 give 90, 180 and 270, and undefined, normal, flip, transpose and transverse
        /// give 0. A missing tag reads as 0, which is Undefined, and so also gives 0.
        /// </summary>
        private int ExifToDegrees(string path)
        {
            ExifInterface exif = new ExifInterface(path);
            Android.Media.Orientation orientation = (Android.Media.Orientation)(exif.GetAttributeInt(ExifInterface.TagOrientation,0));
            int rotationAngle = 0;
            switch (orientation)
            {
                case Android.Media.Orientation.Undefined:
                    break;
                case Android.Media.Orientation.Normal:
                    break;
                case Android.Media.Orientation.FlipHorizontal:
                    break;
                case Android.Media.Orientation.Rotate180:
                    rotationAngle = 180;
                    break;
                case Android.Media.Orientation.FlipVertical:
                    break;
                case Android.Media.Orientation.Transpose:
                    break;
                case Android.Media.Orientation.Rotate90:
                    rotationAngle = 90;
                    break;
                case Android.Media.Orientation.Transverse:
                    break;
                case Android.Media.Orientation.Rotate270:
                    rotationAngle = 270;
                    break;
                // Any value outside the known orientations is treated as 90 degrees.
                default:
                    rotationAngle = 90;
                    break;
            }
            return rotationAngle;

        }

        /// <summary>
        /// Sums Left up the parent chain until the parent is the root view: a view at Left 10
        /// inside a parent at Left 20 whose parent is the root gives 30.
        /// </summary>
        private int GetRelativeLeft(View myView)
        {
            if (myView.Parent == myView.RootView)
                return myView.Left;
            else
                return myView.Left + GetRelativeLeft((View)myView.Parent);
        }

        /// <summary>
        /// Same walk as GetRelativeLeft, summing Top instead.
        /// </summary>
        private int GetRelativeTop(View myView)
        {
            if (myView.Parent == myView.RootView)
                return myView.Top;
            else
                return myView.Top + GetRelativeTop((View)myView.Parent);
        }

        /// <summary>
        /// Tries the store app's market URI first; when no activity can handle it, the resulting
        /// ActivityNotFoundException leads to the web listing instead.
        /// </summary>
        public void OpenPlaystoreApp()
        {
            var packageName = "com.smeasandroidpro";
            try
            {
                StartActivity (new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + packageName)));
            }
            catch(ActivityNotFoundException)
            {
                StartActivity (new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://play.google.com/store/apps/details?id=" + packageName)));
            }
        }

        /// <summary>
        /// Called when the full-page ad closes: finishes the exit that showing the ad postponed,
        /// and returns to SnapImageScreen only if it began with the back key.
        /// </summary>
        private void CloseAd()
        {
            CleanUp();
            Finish();
            //Restart 'List View'
            if(b_backpressed == true)
            {
                Intent secondActivity = new Intent(this, typeof(SnapImageScreen));
                this.StartActivity(secondActivity);
            }
        }
     }
}
