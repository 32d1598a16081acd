/*
 * Shows a full-screen rear-camera preview on a TextureView, with a shutter button and a flash-mode
 * spinner laid over it, and takes a JPEG picture for the measurement whose ID arrives in the
 * intent. OnCreate opens the camera and registers the accelerometer and magnetometer.
 * OnSurfaceTextureAvailable then picks 4:3 preview and picture sizes, centres the view, applies
 * rotation, focus and flash, and starts the preview. CameraPreview, OnSurfaceTextureAvailable and
 * the spinner handler each stop the preview, apply parameters and restart it, and they share the
 * flash choice and display rotation through Calibration. Sensor events feed pitch and roll into
 * two five-sample moving averages. Backing out deletes the measurement and its image, then
 * releases the camera and sensors and restores the music volume.
 */
using System;
using System.Drawing;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Widget;
using Android.Hardware;
using Android.Views;
using Android.Media;
using Android.Runtime;
using Java.Lang;
using System.Collections.Generic;
using QuaviNo.Core;
using Java.IO;

namespace QuaviNoAndroid
{

    /// <summary>
    /// The activity implements the camera, sensor and texture listener interfaces itself, so it
    /// passes `this` wherever a callback is needed.
    /// </summary>
    [Activity (Label = "SnapChessScreen")]			
    public class SnapChessScreen : Activity, TextureView.ISurfaceTextureListener, Android.Hardware.ISensorEventListener, Android.Hardware.Camera.IPictureCallback, Android.Hardware.Camera.IPreviewCallback, Android.Hardware.Camera.IShutterCallback, Android.Hardware.Camera.IAutoFocusCallback
    {
        protected Button finishBtn = null;
	    protected Spinner sp_flash = null;

		int i_chessimage = 0;
		const int i_nrchessimages = 25;
		const int chess_width = 9;
		const int chess_height = 6;

		TextureView _textureView;
		int i_layoutwidth, i_layoutheight;
        MediaPlayer _player;
	    AudioManager audioMan;
	    int i_musicvol;
        SurfaceTexture st_surfacetexture;    
	    ScreenOrientation so_deviceorientation;
        System.Drawing.Size patternSize = new System.Drawing.Size(chess_width, chess_height);
        System.Drawing.PointF[][] corners_points_list = new System.Drawing.PointF[i_nrchessimages][];
        protected EventHandler<AdapterView.ItemSelectedEventArgs> eh_itemselect;
        QuaviNo.Core.MeasurementImage _measurement = null;
        Android.Hardware.Camera _camera;
	    Android.Hardware.Camera.Size mPreviewSize;
	    IList<Android.Hardware.Camera.Size> mSupportedPreviewSizes;
	    Android.Hardware.Camera.Size mPictureSize;
	    IList<Android.Hardware.Camera.Size> mSupportedPictureSizes;
	    int defaultCameraId;
        int numberOfCameras;
        /// <summary>
        /// Second and millisecond parts of the clock, kept as separate fields; ButtonClick fills
        /// the call pair when a picture is requested.
        /// </summary>
        int i_scall, i_mscall, i_ssave, i_mssave, i_sdone, i_msdone;
        System.Drawing.PointF[] corners;
        private SensorManager _sensorManager;
        /// <summary>
        /// Smoothing state for pitch (X) and roll (Z): each buffer has its own size counter, and
        /// MovingAverage updates both by ref.
        /// </summary>
        private MovingAverage ma_filter;
        private double d_rotsensoroffset;
        private double[] d_ma_angleX;
        private double[] d_ma_angleZ;
        private int i_ma_angXcurrsize;
        private int i_ma_angZcurrsize;
        private double d_realXangle;
        private double d_realZangle;
        /// <summary>
        /// Latest raw sensor vectors, plus SensorManager work arrays: a 3x3 rotation matrix stored
        /// as 9 floats, and azimuth, pitch and roll.
        /// </summary>
        private float[] magnet = new float[3];
        private float[] accel = new float[3];
        private float[] accMagOrientation = new float[3];
        private float[] rotationMatrix = new float[9];
        /// <summary>
        /// Window length of both moving averages, in samples.
        /// </summary>
        private int i_ma_totsize = 5;

        protected override void OnCreate(Bundle bundle)
        {
            // The title-less window must be requested before any content view is set.
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate (bundle);
		    // The orientation is fixed on every start, so a recreated activity gets the same value.
			so_deviceorientation = SetToDeviceDefaultOrientation ();
            // A missing extra yields 0, which still passes the check below and loads measurement
            // 0.
            int id = this.Intent.GetIntExtra("MeasurementID", 0);
            if (id >= 0) {
                _measurement = QuaviNo.Core.MeasurementManager.GetMeasurement (id);
            }
            // The hardware volume keys then control the music stream, which the click sound plays
            // on.
            this.VolumeControlStream = Stream.Music;
            _player = MediaPlayer.Create (this, Resource.Raw.photoclick);
            audioMan = (AudioManager) GetSystemService (Context.AudioService);
			// The volume is read before any muting. After a recreate the bundle value wins,
			// because the current volume may already be the muted 0 set below.
			i_musicvol = audioMan.GetStreamVolume(Stream.Music);
			if (bundle != null) i_musicvol = bundle.GetInt("musicvol", i_musicvol);
			if (Calibration.Mute)
                audioMan.SetStreamVolume (Stream.Music, 0, 0);
   
            _textureView = new TextureView (this);
            _textureView.SurfaceTextureListener = this;
            LayoutInflater lif = LayoutInflater.From (this);
            View vi = lif.Inflate (Resource.Layout.snapchess, null);
            // The TextureView is the content view, and the inflated snapchess layout is added over
            // it at full size so its controls overlay the preview.
            SetContentView (_textureView);
            // These reads run before the first layout pass, so they may still be 0;
            // OnSurfaceTextureAvailable sets them again before CenterSurfaceTexture runs.
            i_layoutwidth = _textureView.Width;
            i_layoutheight = _textureView.Height;
		    AddContentView (vi, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.FillParent));            
            this.finishBtn = FindViewById<Button>(Resource.Id.finishBtn);
		    if (this.finishBtn != null) {
				this.finishBtn.Click += delegate {
					ButtonClick(this, EventArgs.Empty);
				};
		    }
		    this.sp_flash = this.FindViewById<Spinner>(Resource.Id.sp_flash);
            if (this.sp_flash != null)
            {
                // The order of these items defines the index stored as Calibration.FlashType: 0
                // on, 1 off, 2 auto.
                List<string> items = new List<string> { this.GetString(Resource.String.flash_on), this.GetString(Resource.String.flash_off), this.GetString(Resource.String.flash_auto) };
                ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, items);
                eh_itemselect = new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
                this.sp_flash.ItemSelected += eh_itemselect;
                this.sp_flash.Adapter = adapter;
                this.sp_flash.SetSelection(Calibration.FlashType);
            }
            // The camera opens here, but no preview runs until OnSurfaceTextureAvailable has a
            // surface and a preview size.
            OpenCamera();
            initListeners();
            ma_filter = new MovingAverage();
            ma_filter.InitializeMovingAverage(ref d_ma_angleX, ref i_ma_angXcurrsize, i_ma_totsize);
            ma_filter.InitializeMovingAverage(ref d_ma_angleZ, ref i_ma_angZcurrsize, i_ma_totsize);
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			// Camera and sensors are released when state is saved; OnResume reopens the camera,
			// and musicvol survives for the recreated activity.
			this.CloseCamera ();			
			UnregisterSensors ();
			outState.PutString ("running", "yes");
			outState.PutInt ("musicvol", i_musicvol);
			base.OnSaveInstanceState (outState);			
		}	

		public override void OnBackPressed() {	
			// Backing out discards the measurement: its record and its JPEG under QuaviNo/System
			// on external storage, named by the measurement ID.
			MeasurementManager.DeleteMeasurement (_measurement.ID);
            string FilePath = Android.OS.Environment.ExternalStorageDirectory.ToString();
            File fImageItem = new File(FilePath + "/QuaviNo/System/", _measurement.ID.ToString() + ".jpg");
            bool  i_delete = fImageItem.Delete();
            CleanUp ();									
			this.Finish ();
		}

		private void CleanUp() {
			// Puts back the music volume read in OnCreate, undoing a mute.
			audioMan.SetStreamVolume(Stream.Music, i_musicvol, 0);
            _player.Release();			
			UnregisterSensors ();
			this.CloseCamera ();			
			_textureView.Dispose ();
			_textureView = null;     
			System.GC.Collect ();
		}

		/// <summary>
		/// Works only while a camera is open. The button is disabled and hidden first, so a second
		/// tap cannot start another capture.
		/// </summary>
		private void ButtonClick(object sender, EventArgs e) {
			if (_camera != null) {			
                if (!Calibration.Mute) 
				{
                    _player.Start();										    
				} 
                this.finishBtn.Enabled = false;
                this.finishBtn.Visibility = ViewStates.Invisible;
                // Copies the current calibration focus into the measurement at capture time.
                _measurement.Focus = Calibration.Focus;
                i_scall = DateTime.Now.Second;
                i_mscall = DateTime.Now.Millisecond;
                try
                {
                    // The third callback receives the JPEG data; any exception from TakePicture is
                    // only logged.
                    _camera.TakePicture((Android.Hardware.Camera.IShutterCallback)null, (Android.Hardware.Camera.IPictureCallback)null, (Android.Hardware.Camera.IPictureCallback)this);
                }
                catch (System.Exception ex)
                {
                    System.Console.Out.WriteLine(ex.Message);
                }			
            }
		}
		
		protected override void OnResume()
		{
			// Reopens a camera closed by OnSaveInstanceState or surface destruction. The preview
			// restarts at once only if a surface is still held, because CameraPreview needs
			// st_surfacetexture and mPreviewSize, both set in OnSurfaceTextureAvailable.
			if (_camera == null) {
				OpenCamera ();
				if (st_surfacetexture != null) CameraPreview (st_surfacetexture);
			}				
			_sensorManager = null;
			if (_sensorManager == null) {
				initListeners ();
			}
			base.OnResume ();
        }

  		protected override void OnPause()
  		{
			base.OnPause ();
		}

		private void OpenCamera() {       
			// Keeps the highest-numbered back-facing camera. For example, with camera 0 facing
			// back and camera 1 facing front it opens 0; with no back camera, defaultCameraId
			// keeps its earlier value, 0 on first use.
			numberOfCameras = Android.Hardware.Camera.NumberOfCameras;
            Android.Hardware.Camera.CameraInfo cameraInfo = new Android.Hardware.Camera.CameraInfo();
            for (int i = 0; i < numberOfCameras; i++)
            {
				Android.Hardware.Camera.GetCameraInfo (i, cameraInfo);
				if (cameraInfo.Facing == CameraFacing.Back)
                {
    				defaultCameraId = i;
     			} 
            } 
		    _camera = Android.Hardware.Camera.Open(defaultCameraId);
		}

	    /// <summary>
	    /// Needs mPreviewSize from OnSurfaceTextureAvailable. For each orientation it sets the JPEG
	    /// rotation and the on-screen preview rotation to the same angle and records that angle in
	    /// Calibration, which is then saved.
	    /// </summary>
	    private void CameraPreview(SurfaceTexture surface) {
            Android.Hardware.Camera.Parameters p = _camera.GetParameters ();
			p.SetPreviewSize (mPreviewSize.Width, mPreviewSize.Height);
			p.PictureFormat = ImageFormatType.Jpeg;
			_camera.SetPreviewTexture (surface);
            if (so_deviceorientation == ScreenOrientation.Portrait)
            {
                p.SetRotation(90);
                _camera.SetDisplayOrientation(90);
                Calibration.DisplayRotation = 90;
            }
            if (so_deviceorientation == ScreenOrientation.ReversePortrait)
            {
                p.SetRotation(270);
                _camera.SetDisplayOrientation(270);
                Calibration.DisplayRotation = 270;
            }
            if (so_deviceorientation == ScreenOrientation.Landscape)
            {
                p.SetRotation(0);
                _camera.SetDisplayOrientation(0);
                Calibration.DisplayRotation = 0;
            }
            if (so_deviceorientation == ScreenOrientation.ReverseLandscape)
            {
                p.SetRotation(180);
                _camera.SetDisplayOrientation(180);
                Calibration.DisplayRotation = 180;
            }
            Calibration.SaveCalibration();
            // Parameters are applied with the preview stopped, and the preview is restarted
            // afterwards.
            _camera.StopPreview ();
			_camera.SetParameters (p);
			_camera.StartPreview ();
		}

		/// <summary>
		/// With no open camera it only clears the field, so OnSaveInstanceState, CleanUp and the
		/// back path can each call it.
		/// </summary>
		private void CloseCamera() {
			if (_camera != null) {
				_camera.StopPreview ();
				_camera.Release ();
			}
			_camera = null;
		}

	    /// <summary>
	    /// Locks the activity to the device's natural orientation. A rotation of 0 or 180 with a
	    /// landscape configuration, or 90 or 270 with a portrait one, means the unrotated screen is
	    /// landscape. Example: a phone held sideways reports 90 and landscape, matches neither
	    /// clause, and gets Portrait.
	    /// </summary>
	    public ScreenOrientation SetToDeviceDefaultOrientation()
        {
            Android.Views.SurfaceOrientation rotation = WindowManager.DefaultDisplay.Rotation;
            Android.Content.Res.Configuration config = this.Resources.Configuration;
            ScreenOrientation scr;


            if (((rotation == Android.Views.SurfaceOrientation.Rotation0
            || rotation == Android.Views.SurfaceOrientation.Rotation180) && config.Orientation == Android.Content.Res.Orientation.Landscape)
            || ((rotation == Android.Views.SurfaceOrientation.Rotation90
            || rotation == Android.Views.SurfaceOrientation.Rotation270) && config.Orientation == Android.Content.Res.Orientation.Portrait))
            {
                scr = ScreenOrientation.Landscape;
            }
            else
            {
                scr =  ScreenOrientation.Portrait;
            }
            RequestedOrientation = scr;
            rotation = Android.Views.SurfaceOrientation.Rotation0;
            return scr;
        }

		/// <summary>
		/// Fits the preview's aspect ratio inside the layout and centres it. Example: layout
		/// 1080x1920 with preview 640x480 gives 518400 against 1228800, so the else branch computes
		/// scaledHeight 480*1080/640 = 810 and lays out from y 555 to 1365.
		/// </summary>
		public void CenterSurfaceTexture (TextureView tv_texture) {
		    int width = i_layoutwidth;
		    int height = i_layoutheight;
		    int previewWidth = width;
		    int previewHeight = height;
		    if (mPreviewSize != null) {
			    previewWidth = mPreviewSize.Width;
			    previewHeight = mPreviewSize.Height;
		    }

		    // Cross-multiplying compares the two aspect ratios without integer division.
		    if (width*previewHeight > height * previewWidth) {
			    int scaledWidth = previewWidth * height / previewHeight;
			    tv_texture.Layout((width - scaledWidth) / 2, 0, (width + scaledWidth) / 2, height);
		    } else {
			    int scaledHeight = previewHeight * width / previewWidth;
			    tv_texture.Layout(0, (height - scaledHeight) / 2, width, (height + scaledHeight) / 2);
		    }
	    }

	    // Texture Listener

        public void OnSurfaceTextureAvailable(SurfaceTexture surface, int w, int h)
        {	    		      
            // Sizes the view to the surface before the layout values are taken from w and h.
            _textureView.LayoutParameters = new FrameLayout.LayoutParams(w, h); 
			try
			{
			    Android.Hardware.Camera.Parameters parameters = _camera.GetParameters();
                mSupportedPreviewSizes = parameters.SupportedPreviewSizes;
			    // Looks for a 4:3 preview size whose height is closest to the surface width w.
			    mPreviewSize = GetOptimalCameraSize(mSupportedPreviewSizes, w);			    
			    i_layoutwidth = w;
			    i_layoutheight = h;
			    CenterSurfaceTexture(_textureView);			
				// Storing the surface is what later lets OnResume restart the preview on it.
				st_surfacetexture = surface;
                CameraPreview(st_surfacetexture);
                // Parameters are read again, so they already include the preview size and rotation
                // that CameraPreview set.
                parameters = _camera.GetParameters();
                parameters.PictureFormat = ImageFormatType.Jpeg;
			    mSupportedPictureSizes = parameters.SupportedPictureSizes;
				// Picture size: 4:3 and nearest to 480 pixels high.
				mPictureSize = GetOptimalCameraSize(mSupportedPictureSizes, 480);
				parameters.SetPictureSize(mPictureSize.Width, mPictureSize.Height);                			
                if (parameters.SupportedFocusModes.Contains("fixed"))
                {
                    parameters.FocusMode = "fixed";
                }
                // The flash index values are the spinner's: 0 is on, 1 is off and 2 is auto.
                if (Calibration.FlashType == 0)
                {
                    parameters.FlashMode = "on";              
                }
                else if (Calibration.FlashType == 1)
                {
                    parameters.FlashMode = "off";
                }
                else
                {
                    // If the camera does not list auto, flash falls back to on and the choice is
                    // recorded as 0.
                    if (parameters.SupportedFlashModes != null && parameters.SupportedFlashModes.Contains("auto"))
                    {
                        parameters.FlashMode = "auto";
                    }
                    else
                    {
                        parameters.FlashMode = "on";
                        Calibration.FlashType = 0;
                    }
                }
                // The spinner is moved to match the choice that was actually applied.
                this.sp_flash.SetSelection(Calibration.FlashType);
				_camera.StopPreview();
                _camera.SetParameters(parameters);
                _camera.StartPreview();	
			}
			catch(Java.IO.IOException exception)
			{
				System.Console.WriteLine(exception.Message);
			}
	    }

        /// <summary>
        /// Returning true lets the TextureView release the surface. Clearing st_surfacetexture
        /// keeps OnResume from restarting a preview on it.
        /// </summary>
        public bool OnSurfaceTextureDestroyed(SurfaceTexture surface)
        {
		    st_surfacetexture = null;
		    if (_camera != null) {
			    _camera.StopPreview ();
			    _camera.Release ();
			    _camera = null;
            }
		    return true;
	    }

        public void OnSurfaceTextureSizeChanged(SurfaceTexture surface, int width, int height)
        {
        }

	    public void OnSurfaceTextureUpdated(SurfaceTexture surface)
        {
	    }	    

        #region IPictureCallback implementation
        void Android.Hardware.Camera.IPictureCallback.OnPictureTaken (byte[] data, Android.Hardware.Camera camera)
        {
        }
        #endregion

        #region IPreviewCallback implementation
        void Android.Hardware.Camera.IPreviewCallback.OnPreviewFrame (byte[] b, Android.Hardware.Camera c)
        {
        }
        #endregion

        #region IShutterCallback implementation
        void Android.Hardware.Camera.IShutterCallback.OnShutter ()
        {
        }
        #endregion

       #region IAutoFocusCallback implementation
        /// <summary>
        /// When focus succeeds, a picture is taken with the same callbacks as ButtonClick; a failed
        /// focus takes no picture.
        /// </summary>
        public void OnAutoFocus(bool success, Android.Hardware.Camera camera)
        {
            if (success) 
			{
	            try
	            {
	                _camera.TakePicture((Android.Hardware.Camera.IShutterCallback)null, (Android.Hardware.Camera.IPictureCallback)null, (Android.Hardware.Camera.IPictureCallback)this);
	            }
	            catch (System.Exception ex)
	            {
	                System.Console.Out.WriteLine(ex.Message);
	            }				
	        } 
			else 
			{				
			}
        }
       #endregion

        /// <summary>
        /// Picks the size whose height is nearest h among sizes within 0.1 of a 4:3 ratio, and
        /// falls back to nearest height alone. Example with h 480: 1920x1080 (1.78) is skipped,
        /// 640x480 gives diff 0 and 1280x960 gives 480, so 640x480 is returned.
        /// </summary>
        private Android.Hardware.Camera.Size GetOptimalCameraSize(IList<Android.Hardware.Camera.Size> sizes, int h)
        {
            const double ASPECT_TOLERANCE = 0.1;
            double targetRatio = 1.333333;
            // A null list gives null; an empty list also ends with null.
            if (sizes == null)
                return null;
            Android.Hardware.Camera.Size optimalSize = null;
            double minDiff = double.MaxValue;
            int targetHeight = h;
            //Check for image ratio
            foreach (Android.Hardware.Camera.Size size in sizes)
            {
                double ratio = (double)size.Width / size.Height;
                if (System.Math.Abs(ratio - targetRatio) > ASPECT_TOLERANCE)
                    continue;
                // The strict comparison keeps the first size listed when two are equally close.
                if (System.Math.Abs(size.Height - targetHeight) < minDiff)
                {
                    optimalSize = size;
                    minDiff = System.Math.Abs(size.Height - targetHeight);
                }
            }
            // No size with the wanted ratio, check height only
            if (optimalSize == null)
            {
                // Second pass, used only when no size came within the ratio tolerance.
                minDiff = double.MaxValue;
                foreach (Android.Hardware.Camera.Size size in sizes)
                {
                    if (System.Math.Abs(size.Height - targetHeight) < minDiff)
                    {
                        optimalSize = size;
                        minDiff = System.Math.Abs(size.Height - targetHeight);
                    }
                }
            }
            return optimalSize;
        }

        private void UnregisterSensors()
        {
            // Expects _sensorManager from initListeners and clears it afterwards.
            _sensorManager.UnregisterListener(this);
            _sensorManager = null;
        }

        public void initListeners()
        {
            _sensorManager = (SensorManager)GetSystemService(Context.SensorService);
            // Both sensors report at game rate to OnSensorChanged.
            _sensorManager.RegisterListener(this, _sensorManager.GetDefaultSensor(SensorType.Accelerometer), SensorDelay.Game);
            _sensorManager.RegisterListener(this, _sensorManager.GetDefaultSensor(SensorType.MagneticField), SensorDelay.Game);
        }

        //*********************************************************************************
        public void OnSensorChanged(Android.Hardware.SensorEvent e)
        {
            // Magnetic readings are only stored. Orientation is recomputed on each accelerometer
            // event, using the latest magnetic vector.
            switch (e.Sensor.Type)
            {
                case SensorType.Accelerometer:
                    e.Values.CopyTo(accel, 0);
                    calculateAccMagOrientation();
                    // GetOrientation places pitch at index 1 and roll at index 2, in radians; each
                    // value goes into its moving average.
                    ma_filter.UpdateMovingAverage(ref d_ma_angleX, ref i_ma_angXcurrsize, (double)accMagOrientation[1], i_ma_totsize);
                    ma_filter.UpdateMovingAverage(ref d_ma_angleZ, ref i_ma_angZcurrsize, (double)accMagOrientation[2], i_ma_totsize);
                    break;
                case SensorType.MagneticField:
                    e.Values.CopyTo(magnet, 0);
                    break;
            }
        }

        public void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy)
        {
        }

        public void calculateAccMagOrientation()
        {
            // When GetRotationMatrix cannot build a matrix it returns false, and accMagOrientation
            // keeps its previous values.
            if (SensorManager.GetRotationMatrix(rotationMatrix, null, accel, magnet))
            {
                // Remapping X and Z measures the angles for a device held upright, as when aiming
                // the camera.
                SensorManager.RemapCoordinateSystem(rotationMatrix, Axis.X, Axis.Z, rotationMatrix);
                SensorManager.GetOrientation(rotationMatrix, accMagOrientation);
            }
        }

        /// <summary>
        /// Maps the spinner position to a flash mode and to Calibration.FlashType, then applies and
        /// saves it.
        /// </summary>
        private void  spinner_ItemSelected (object sender,AdapterView.ItemSelectedEventArgs e)
		{
			Spinner spinner = (Spinner) sender;
		
			Android.Hardware.Camera.Parameters p = _camera.GetParameters();
			string s_key;
			switch (e.Position) {
				case 0: s_key = "on";
                        Calibration.FlashType = 0; 
				        break;
				case 1: s_key = "off";
                        Calibration.FlashType = 1; 
				        break;
				case 2: s_key = "auto";
                        Calibration.FlashType = 2; 
				        break;
				default: s_key = "auto";
                        Calibration.FlashType = 2;  
				         break;
			}
            if (p.SupportedFlashModes != null)
            {
                // An unsupported mode falls back to on, and the spinner moves to 0.
                if (p.SupportedFlashModes.Contains(s_key))
                {
                    p.FlashMode = s_key;
                }
                else
                {
                    p.FlashMode = "on";
                    Calibration.FlashType = 0;
                    spinner.SetSelection(0);
                }
            }
            else
            {
                // When the camera lists no flash modes, the choice is recorded as off and
                // FlashMode is left unchanged.
                Calibration.FlashType = 1;
                spinner.SetSelection(1);
            }
			_camera.StopPreview ();
			_camera.SetParameters (p);
			_camera.StartPreview ();
            Calibration.SaveCalibration();
			
		}
        private static readonly object _syncLock = new object();
    }
}
