using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Hardware;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Media;
using System;
using System.Collections.Generic;
using Java.Lang;
using System.IO;
using Java.IO;
using QuaviNo.Core;
using Math = System.Math;

namespace QuaviNoAndroid
{
    [Activity (Label = "CalibSnapImageScreen")]			
    public class CalibSnapImageScreen : Activity, TextureView.ISurfaceTextureListener, ISensorEventListener, Android.Hardware.Camera.IPictureCallback, Android.Hardware.Camera.IPreviewCallback, Android.Hardware.Camera.IShutterCallback
    {
		protected Button finishBtn = null;
        private string flashMode = string.Empty;
        private TextureView _textureView;
        private TextView tv_AngleX;
        private TextView tv_AngleZ;
        private MediaPlayer _playererror;
        private MediaPlayer _playeradvance;
        private MediaPlayer _player;
        private bool b_allowcalib = false;
        private bool b_imagetaken = false;
        private bool b_errorplayed;
        private bool b_advanceplayed;
        private AudioManager audioMan;
        private int i_musicvol;
        private int i_layoutwidth;
        private int i_layoutheight;
        private SurfaceTexture st_surfacetexture;
        private ScreenOrientation so_deviceorientation;
        private HelpCalibSnapImageFragment hcsif_help;

        // Camera
		private	Android.Hardware.Camera _camera;
		private Android.Hardware.Camera.Size mPreviewSize;
		private IList<Android.Hardware.Camera.Size> mSupportedPreviewSizes;
        private Android.Hardware.Camera.Size mPictureSize;
        private IList<Android.Hardware.Camera.Size> mSupportedPictureSizes;
        private int defaultCameraId;
        private int numberOfCameras;
        private IList<string> supportedFlashModes;
		private Android.Hardware.Camera.Parameters cp;
        
        // Accelerometer
        private SensorManager _sensorManager;
        private float[] magnet = new float[3];
        private float[] accel = new float[3];
        private float[] accMagOrientation = new float[3];
        private float[] rotationMatrix = new float[9];
        private MovingAverage ma_filter;
        private double[] d_ma_angleX;
        private double[] d_ma_angleZ;
        private int i_ma_totsize = 10;
        private int i_ma_angXcurrsize;
        private int i_ma_angZcurrsize;
        private double d_realXangle;
        private double d_realZangle;
        protected EventHandler eh_btnclick;
        private static readonly object _syncLock = new object();

        protected override void OnCreate(Bundle bundle)
        {
            RequestWindowFeature (WindowFeatures.NoTitle);
		    base.OnCreate (bundle);

		    // The orientation is fixed on every start, so a recreated activity gets the same value.
		    so_deviceorientation = SetToDeviceDefaultOrientation();

			// Get music volume
            VolumeControlStream = Android.Media.Stream.Music;		
			audioMan = (AudioManager)GetSystemService(Context.AudioService);
			i_musicvol = audioMan.GetStreamVolume(Android.Media.Stream.Music);
			if (bundle != null) i_musicvol = bundle.GetInt("musicvol", i_musicvol);

			// Mute music
            if (Calibration.Mute == true)	audioMan.SetStreamVolume(Android.Media.Stream.Music, 0, 0);

            // Init MediaPlayer
			_player = MediaPlayer.Create(this, Resource.Raw.camera_click);
			_playererror = MediaPlayer.Create(this, Resource.Raw.error);
			_playeradvance = MediaPlayer.Create(this, Resource.Raw.advance);
            b_advanceplayed = true;
            b_errorplayed = true;

            // The texture view allows for zero in angle
            _textureView = new TextureView(this);
            _textureView.SurfaceTextureListener = this;

            // Custom view
            LayoutInflater inflater = LayoutInflater.From(this);
			View view = inflater.Inflate(Resource.Layout.CalibRefCameraInfoLayout, null);

            // Display textureview
			SetContentView(_textureView);

            // Get layout size
            i_layoutwidth = _textureView.Width;
            i_layoutheight = _textureView.Height; 

            // Add overlay layout to textureview.
            AddContentView (view, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
			
            // Display buttons on overlay layout
			finishBtn = FindViewById<Button>(Resource.Id.SnapButton);
			tv_AngleX = FindViewById<TextView>(Resource.Id.txtAngleX);
			tv_AngleZ = FindViewById<TextView>(Resource.Id.txtAngleZ);

            // When calibration button is clicked
            eh_btnclick = new EventHandler((object sender, EventArgs e) => 
                {
                ButtonClick(sender, e);
                });

            if(finishBtn != null)
            {
                finishBtn.Click += eh_btnclick;
            }
            
            // Show help dialog
            FragmentTransaction fragmentTransaction = FragmentManager.BeginTransaction();
            hcsif_help = new HelpCalibSnapImageFragment();
            hcsif_help.Show(fragmentTransaction, "dialog_fragment");

            // Open camera
            OpenCamera();
            
            // Initiate listeners
            initListeners();

            // Initiate moving average filters
			ma_filter = new MovingAverage();
			ma_filter.InitializeMovingAverage(ref d_ma_angleX, ref i_ma_angXcurrsize, i_ma_totsize);
			ma_filter.InitializeMovingAverage(ref d_ma_angleZ, ref i_ma_angZcurrsize, i_ma_totsize);
        }

         // Save state
		protected override void OnSaveInstanceState(Bundle outState)
		{
            CloseCamera();
			UnregisterSensors();
			outState.PutString ("running", "yes");
			outState.PutInt ("musicvol", i_musicvol);
			base.OnSaveInstanceState (outState);
		}

        // Back button has been pressed
        public override void OnBackPressed()
        {

            CleanUp();

			StartActivity(typeof(CalibRefLengthScreen));
            
			// Finish calibration screen
            Finish();
        }

        private void CleanUp() 
        {
			if(finishBtn != null)
			{
				finishBtn.Click -= eh_btnclick;
			}
			
			// Restores the music volume saved in OnCreate, which undoes the mute.
			audioMan.SetStreamVolume(Android.Media.Stream.Music, i_musicvol, 0);
			_player.Release();
			_playererror.Release();
			_playeradvance.Release();
			UnregisterSensors();
            CloseCamera();
            _textureView.Dispose();
			_textureView = null;
            // The players, camera and texture hold native resources, and a collection is forced to
            // reclaim the wrappers promptly.
            System.GC.Collect();
        }

        // Resume
		protected override void OnResume()
		{
		    // After OnSaveInstanceState closed the camera, resume reopens it and restarts the
		    // preview on the stored surface while that surface still exists.
		    if (_camera == null)
		    {
			    OpenCamera();
			    if (st_surfacetexture != null) CameraPreview(st_surfacetexture);
		    }
            
		    if (_sensorManager == null)
		    {
			    initListeners();
		    }

            base.OnResume();
        }

        // Pause
        protected override void OnPause()
        {
            base.OnPause();
        }

		// Button click registered
		public override bool OnKeyUp(Keycode keyCode, KeyEvent e)
		{
			bool b_handled;

            // Menu button has been pressed.
			if(keyCode == Keycode.Menu)
            {
                FragmentTransaction fragmentTransaction = FragmentManager.BeginTransaction();
                hcsif_help = new HelpCalibSnapImageFragment();
                hcsif_help.Show(fragmentTransaction, "dialog_fragment");
                b_handled = true;
				return b_handled;
            }
            else
            {
                return base.OnKeyUp(keyCode, e);
            }
		}

        // When calibration button gets clicked.
		private void ButtonClick(object sender, EventArgs e)
		{          
            // Allow snap if algorithm allows.
            b_allowcalib = true; 
		}

        // Take image
        private void TakeImage()
		{
			
            if (_camera != null)
			{
				// Save angles used for calibration in public property
                Calibration.RefAngleX = ma_filter.GetAverage(d_ma_angleX, i_ma_angXcurrsize);
                Calibration.RefAngleZ = ma_filter.GetAverage(d_ma_angleZ, i_ma_angZcurrsize);

                // Deactivate calibration button.
				finishBtn.Enabled = false;
                finishBtn.Visibility = ViewStates.Invisible;

                // Disalow calibration thread to try again.
                b_allowcalib = false;

				try
				{
                   // Only the JPEG callback is passed. The shutter sound comes from _player, which
                   // plays before this call.
                   _camera.TakePicture(null, null, (Android.Hardware.Camera.IPictureCallback) this);
				}
				catch(System.Exception ex)
				{
				    System.Console.Out.WriteLine(ex.Message);
				}
				 
			}
		}

	    #region textureview stuff

		private void OpenCamera()
		{
            // Get number of available cameras
            numberOfCameras = Android.Hardware.Camera.NumberOfCameras;
            Android.Hardware.Camera.CameraInfo cameraInfo = new Android.Hardware.Camera.CameraInfo();

            // Loop through cameras until we find back camera
            for (int i = 0; i < numberOfCameras; i++)
            {
                Android.Hardware.Camera.GetCameraInfo(i, cameraInfo);
                if (cameraInfo.Facing == CameraFacing.Back)
                {
                    defaultCameraId = i;
                }
            }

			// Open back camera
            _camera = Android.Hardware.Camera.Open(defaultCameraId);
		}
		
		// Setup preview
		private void CameraPreview(SurfaceTexture surface)
		{
            // Get current camera parameters
			Android.Hardware.Camera.Parameters cp = _camera.GetParameters();

            // Set preview size
			cp.SetPreviewSize(mPreviewSize.Width, mPreviewSize.Height);
            
			// Make reset preview display
			cp.PictureFormat = Android.Graphics.ImageFormatType.Jpeg;
            _camera.SetPreviewTexture(surface);

            // Depending on the bosition of the snap, make camera preview landscape or others

            // When device is in portrait position
            if (so_deviceorientation == ScreenOrientation.Portrait)
            {
                // SetRotation tags the saved JPEG and SetDisplayOrientation turns the preview.
                // Calibration.DisplayRotation records the same angle for later screens.
                cp.SetRotation(90);
                _camera.SetDisplayOrientation(90);
                Calibration.DisplayRotation = 90;
            }

            // When device is in reverse portrait position
            if (so_deviceorientation == ScreenOrientation.ReversePortrait)
			{
				cp.SetRotation(270);
				_camera.SetDisplayOrientation(270);
                Calibration.DisplayRotation = 270;
			}

            // When device is in landscape position
			if (so_deviceorientation == ScreenOrientation.Landscape)
			{
				cp.SetRotation(0);
				_camera.SetDisplayOrientation(0);
                Calibration.DisplayRotation = 0;
			}

            // When device is in reverse landscape position
			if (so_deviceorientation == ScreenOrientation.ReverseLandscape)
			{
				cp.SetRotation(180);
				_camera.SetDisplayOrientation(180);
                Calibration.DisplayRotation = 180;
			}

            Calibration.SaveCalibration();

            // Repaint camera preview
            _camera.StopPreview();
            _camera.SetParameters(cp);

		 	_camera.StartPreview();
		}

        // Close camera
        private void CloseCamera() 
        {
             if(_camera != null)
            {
                _camera.StopPreview();
                _camera.Release();
            }

            _camera = null;
        }

        // Retrieves current 'standard' orientation of device
        public ScreenOrientation SetToDeviceDefaultOrientation()
		{
			SurfaceOrientation rotation = WindowManager.DefaultDisplay.Rotation;
			global::Android.Content.Res.Configuration displayConfiguration = this.Resources.Configuration;

			ScreenOrientation so;
			// The orientation is landscape when the reported rotation and configuration disagree
			// in the expected way: landscape at 0/180, or portrait at 90/270.
			if (((rotation == SurfaceOrientation.Rotation0 || rotation == SurfaceOrientation.Rotation180) && displayConfiguration.Orientation == global::Android.Content.Res.Orientation.Landscape) ||
				((rotation == SurfaceOrientation.Rotation90 || rotation == SurfaceOrientation.Rotation270) && displayConfiguration.Orientation == global::Android.Content.Res.Orientation.Portrait))
			{
				so = ScreenOrientation.Landscape;
			}
			else
			{
				so = ScreenOrientation.Portrait;
			}
			// Locks the screen to the detected natural orientation, so CameraPreview only ever
			// sees Portrait or Landscape here.
			RequestedOrientation = so;
			rotation = SurfaceOrientation.Rotation0;
            return so;
		}

        // Layout texture view, since we want it to fill the screen
        public void CenterSurfaceTexture(TextureView tv_texture)
        {
            int width = i_layoutwidth;
            int height = i_layoutheight;
            int previewwidth = width;
            int previewheight = height;

            if (mPreviewSize != null)
            {
               previewwidth = mPreviewSize.Width;
               previewheight = mPreviewSize.Height;
            }

            // The preview is letterboxed to keep its aspect ratio. Example: a 1080x1920 view with
            // a 640x480 preview gives 1080*480 < 1920*640, so the height becomes 480*1080/640 =
            // 810, centred vertically.
            if (width * previewheight > height * previewwidth)
            {
                int scaledChildWidth = previewwidth * height / previewheight;
                tv_texture.Layout((width - scaledChildWidth) / 2, 0,
                                    (width + scaledChildWidth) / 2, height);
             }
           else
           {
                int scaledChildHeight = previewheight * width / previewwidth;
                tv_texture.Layout(0, (height - scaledChildHeight) / 2,
                                    width, (height + scaledChildHeight) / 2);
            }
        }


		#region implemented abstract members of SurfaceTextureListener

        // When texture view appears
		public void OnSurfaceTextureAvailable(SurfaceTexture surface, int w,int h)
		{
		    _textureView.LayoutParameters = new FrameLayout.LayoutParams(w, h);

			try
			{
			    Android.Hardware.Camera.Parameters cp = _camera.GetParameters();
                
                // Available preview sizes
                mSupportedPreviewSizes = cp.SupportedPreviewSizes;

                // Select correct Preview size
			    mPreviewSize = GetOptimalCameraSize(mSupportedPreviewSizes, w);
			    i_layoutwidth = w;
			    i_layoutheight = h;
                
				CenterSurfaceTexture(_textureView);
				st_surfacetexture = surface;
			    CameraPreview(st_surfacetexture);
                
				cp.PictureFormat = Android.Graphics.ImageFormatType.Jpeg;	

                // Available picture sizes
                mSupportedPictureSizes = cp.SupportedPictureSizes;

                // Find the best picture size
              	mPictureSize = GetOptimalCameraSize(mSupportedPictureSizes, 1080);
			
				cp.SetPictureSize(mPictureSize.Width, mPictureSize.Height);

                // Set focus mode
				if(cp.SupportedFocusModes.Contains("fixed"))
				{
				    cp.FocusMode = "fixed";	
				}

                // Set flash mode if device has flash
                if(cp.SupportedFlashModes != null)
                {
                    if(cp.SupportedFlashModes.Contains("auto"))
                    {
		                cp.FlashMode = "auto";
                    }
                    else
                    {
                        cp.FlashMode = "off";
                    }
                }

                // Apply the settings and rebuild the preview on top of them
                _camera.StopPreview();
                _camera.SetParameters(cp);
                CameraPreview(st_surfacetexture);
			}
			catch (Java.IO.IOException ex)
			{
			   System.Console.WriteLine(ex.Message);
			}
		}

        // When texture view dissappears
		public bool OnSurfaceTextureDestroyed(SurfaceTexture surface)
		{
			st_surfacetexture = null;
			if(_camera != null)
			{
				_camera.StopPreview();
				_camera.Release();
				_camera = null;
			}           

			return true;
		}

        // Not used
		public void OnSurfaceTextureSizeChanged (SurfaceTexture surface, int width, int height)
		{
			// Ignore
		}

        // Not used
		public void OnSurfaceTextureUpdated (SurfaceTexture surface)
		{
			// Ignore
		}
		void Android.Hardware.Camera.IPictureCallback.OnPictureTaken(byte[] data, Android.Hardware.Camera camera)
		{
			BufferedStream bs = null;
			string path = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/QuaviNo/System/";
			var dir = new System.IO.DirectoryInfo(path);
			if(!dir.Exists)
			{
				dir.Create();
			}
			var file =  System.IO.Path.Combine(path,"calibration.jpg");
			// The file is overwritten on each calibration, and calibration.jpg is the fixed name
			// under ExternalStorage/QuaviNo/System.
			var stream = new System.IO.FileStream(file, System.IO.FileMode.Create);
			if (data != null)
            {
                try
                {
                    bs = new BufferedStream(stream);
                    bs.Write(data, 0, data.Length);
                    bs.Flush();
                    bs.Close();
                }
                catch (System.Exception e)
                {
                    System.Console.Out.WriteLine(e.Message);
                }
            }

			// CleanUp releases the camera and sensors before the next screen starts. This callback
			// runs once per capture because b_imagetaken blocks repeats.
			CleanUp();
						
			// Finish calibration screen
            this.Finish();

            // Open next calibration screen
            global::Android.Content.Intent intentFScreen = new global::Android.Content.Intent(this, typeof(CalibFScreen));
            this.StartActivity(intentFScreen);
		}

        void Android.Hardware.Camera.IPreviewCallback.OnPreviewFrame(byte[] b, Android.Hardware.Camera c)
		{
		}

        void  Android.Hardware.Camera.IShutterCallback.OnShutter()
		{
		    // Do nothing
		}

        /// <summary>
        /// Prefers sizes within 0.1 of a 4:3 ratio whose height is closest to h. If none fits the
        /// ratio, it falls back to the closest height of any shape, and returns null only for a
        /// null list.
        /// </summary>
        private Android.Hardware.Camera.Size GetOptimalCameraSize(IList<Android.Hardware.Camera.Size> sizes, int h)
        {
            // Camera preview image aspect ratio.
            const double ASPECT_TOLERANCE = 0.1;
           
            // Target image aspect ratio
            double targetRatio = 1.333333;

            if (sizes == null) return null;

            Android.Hardware.Camera.Size optimalSize = null;
            double minDiff = double.MaxValue;

            // Maximum allowed height
            int targetHeight = h;

            // Find the full screen mode
            foreach (Android.Hardware.Camera.Size size in sizes)
            {
                double ratio = (double)size.Width / size.Height;

                // Too far away from target ratio
                if (Math.Abs(ratio - targetRatio) > ASPECT_TOLERANCE) continue;

                // Found better size
                if (Math.Abs(size.Height - targetHeight) < minDiff)
                {
                    optimalSize = size;
                    minDiff = Math.Abs(size.Height - targetHeight);
                }
            }

            // Cannot find full screen so lower requirement
            if (optimalSize == null)
            {
                minDiff = double.MaxValue;

                foreach (Android.Hardware.Camera.Size size in sizes)
                {
                    // Found better size
                    if (Math.Abs(size.Height - targetHeight) < minDiff)
                    {
                        optimalSize = size;
                        minDiff = Math.Abs(size.Height - targetHeight);
                    }
                }
            }

            return optimalSize;
        }
			
		#endregion
	    #endregion 

        #region Accelerometer

		private void UnregisterSensors()
		{
			// Clearing the manager also makes OnSensorChanged ignore late events and makes
			// OnResume register again.
			_sensorManager.UnregisterListener (this);
			_sensorManager = null;
		}

        // Setup sensor listeners
		public void initListeners()
		{		
			_sensorManager = (SensorManager)GetSystemService(Context.SensorService);
          
			_sensorManager.RegisterListener(this,_sensorManager.GetDefaultSensor(Android.Hardware.SensorType.Accelerometer),SensorDelay.Game);
			
		   _sensorManager.RegisterListener(this,_sensorManager.GetDefaultSensor(Android.Hardware.SensorType.MagneticField),SensorDelay.Game);
		}

        public void OnSensorChanged(SensorEvent e)
        {
			if (_sensorManager != null)
            {            
                // Select the accelerometer events
				switch(e.Sensor.Type)
				{
                    case Android.Hardware.SensorType.Accelerometer:
                    e.Values.CopyTo(accel, 0);

                    // Calculate X, Z angles
                    calculateAccMagOrientation();

                    // Update moving averages
                    ma_filter.UpdateMovingAverage(ref d_ma_angleX, ref i_ma_angXcurrsize, accMagOrientation[1], i_ma_totsize);
					ma_filter.UpdateMovingAverage(ref d_ma_angleZ, ref i_ma_angZcurrsize, accMagOrientation[2], i_ma_totsize);
                    break;

					case Android.Hardware.SensorType.MagneticField:
                    e.Values.CopyTo(magnet, 0);
                    break;
				}

                // Image not yet taken
                if(b_imagetaken == false)
                {
                    // Get average angles
					d_realXangle = ma_filter.GetAverage(d_ma_angleX, i_ma_totsize) - Calibration.AngleXOffset;
                    d_realZangle = ma_filter.GetAverage(d_ma_angleZ, i_ma_totsize) - Calibration.AngleZOffset;
     
                    // If angle x and y are less than 5 degrees
					if(Math.Abs(d_realXangle/3.1415*180) < 5 & Math.Abs(d_realZangle/3.1415*180) < 5)
					{
                        // Indicate that device is ready to snap image, color text green
					    finishBtn.Enabled = true;
					    finishBtn.SetBackgroundColor(Color.Green);

                        // Play audio sound if initial error sound has stopped playing
                        if(b_advanceplayed == false && _playererror.IsPlaying == false)
						{
							_playeradvance.Start();
							b_advanceplayed = true;
						}

                        // Set flag to indidcate that error sound is not playing.
                        b_errorplayed = false;
					}
					else
					{
                        // Indicate that device is not ready to snap image, color text red
					    finishBtn.Enabled = false;
					    finishBtn.SetBackgroundColor(Color.Red);

                        // Play error audio sound
                        if(b_errorplayed == false && _playeradvance.IsPlaying == false)
						{
							_playererror.Start();
							b_errorplayed = true;
						}

                        // Set flag to indidcate that 'advance to target' sound is not playing.
                        b_advanceplayed = false;
					}

				    lock(_syncLock)
					{
                        // Write x and z angles on screen
						System.Text.StringBuilder sbAngX = new System.Text.StringBuilder("X = ").Append(Math.Round(d_realXangle/3.1415*180, 1)).Append("°;");
						tv_AngleX.Text = sbAngX.ToString ();
						if(Math.Abs(d_realXangle/3.1415*180) < 5)	tv_AngleX.SetTextColor(Color.LightGreen); else tv_AngleX.SetTextColor(Color.Red);

						System.Text.StringBuilder sbAngZ = new System.Text.StringBuilder("Z = ").Append(Math.Round(d_realZangle/3.1415*180, 1)).Append("°;");
						tv_AngleZ.Text = sbAngZ.ToString ();
						if(Math.Abs(d_realZangle/3.1415*180) < 5)	tv_AngleZ.SetTextColor(Color.LightGreen); else tv_AngleZ.SetTextColor(Color.Red);
					}

                }

                // Should image be snapped?
                if(b_allowcalib == true && b_imagetaken == false)
                {
                    // Check if real angles are small
                    if(Math.Abs(d_realXangle) < 0.08 && Math.Abs(d_realZangle) < 0.08)
                    {
                        // Check if moving averages of angles are small
                        if(ma_filter.GetStandardDeviation(d_ma_angleX, i_ma_totsize) < 0.02 && ma_filter.GetStandardDeviation(d_ma_angleZ, i_ma_totsize) < 0.02)
                        {
                          // Play camera click sound
                          if(Calibration.Mute == false)
                          {
                              _player.Start();
                          }

                          // Image has been taken, so we do not want to finish this loop
                          b_imagetaken = true;

                          // Image
                          TakeImage();
                        }
                    }
                }
            }
        }

        public void OnAccuracyChanged(Android.Hardware.Sensor sensor, SensorStatus accuracy) 
        {
        }

        // Calculate angles
        public void calculateAccMagOrientation() 
        {
			// GetRotationMatrix returns false, for example in free fall, and accMagOrientation
			// then keeps its previous values.
			if (SensorManager.GetRotationMatrix(rotationMatrix, null, accel, magnet))
			{
				SensorManager.GetOrientation(rotationMatrix, accMagOrientation);
			}
        }
			
		#endregion
    }
}
