/*
 * Runs the second calibration step. Sensor callbacks turn accelerometer and magnetometer readings
 * into orientation angles and smooth them. The first press of the finish button arms measuring.
 * While armed, OnSensorChanged counts consecutive readings where the smoothed pitch stays within
 * 0.1 rad of -π/2 with little spread. At 100 such readings it stores the deviation in
 * Calibration.AngleXOffset, plays a sound and lights the torch for 500 ms. A second press then
 * saves and finishes; skip zeroes the offset instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Hardware;
using Android.Hardware.Display;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.Res;
using Android.Content.PM;
using Android.Util;
using QuaviNo.Core;

namespace QuaviNoAndroid
{
	/// <summary>
	/// Portrait is fixed here, but OnCreate may request the device's natural orientation on a fresh
	/// start.
	/// </summary>
	[Activity (Label = "CalibAngleXScreen", ScreenOrientation = ScreenOrientation.Portrait)]
	public class CalibAngleXScreen : Activity, ISensorEventListener
	{
		protected Button finishBtn = null;
		protected Button retryBtn = null;
		protected Button skipBtn = null;
		private Android.Hardware.Camera _camera;
		/// <summary>
		/// Mode string written into p before each flash change; it starts empty.
		/// </summary>
		private string flashMode = String.Empty;
		public static readonly object _syncLock = new object ();
		private int defaultCameraId;
		private int numberOfCameras;
		private IList<string> supportedFlashModes;
		/// <summary>
		/// Window length shared by both moving-average filters.
		/// </summary>
		private int i_ma_totsize = 10;

		/// <summary>
		/// Parameters read once in OnCreate and reused for every flash change.
		/// </summary>
		private Android.Hardware.Camera.Parameters p;
		private MediaPlayer _player;
		private AudioManager audioMan;
		/// <summary>
		/// Music volume before any muting, restored by CleanUp and carried across recreation under
		/// "musicvol".
		/// </summary>
		private int i_musicvol;
		private Timer t;

		private ScreenOrientation so_deviceorientation;

		//Sensor instance variables
		public SensorManager _sensorManager;
		public float[] magnet = new float[3];
		public float[] accel = new float[3];
		/// <summary>
		/// Azimuth, pitch and roll in radians from GetOrientation; index 1 feeds the X filter and
		/// index 0 the Y filter.
		/// </summary>
		public float[] accMagOrientation = new float[3];
		public float[] rotationMatrix = new float[9];

		/// <summary>
		/// Each MovingAverage works on the buffer and fill count held in the fields below, passed
		/// by ref on every call.
		/// </summary>
		private MovingAverage ma_filter_x, ma_filter_y;
		private double[] d_ma_angleX;
		private int i_ma_angXcurrsize;
		private double[] d_ma_angleY;
		private int i_ma_angYcurrsize;

		/// <summary>
		/// 0 until the first finish press, then 1 until retry resets it.
		/// </summary>
		private int i_buttonclick = 0;
		/// <summary>
		/// b_startmeasure arms measuring, b_calibrating marks the current reading as qualifying,
		/// and b_calibratedone stops measuring after 100 qualifying readings.
		/// </summary>
		private bool b_startmeasure = false, b_calibrating = false, b_calibratedone = false;

		/// <summary>
		/// Consecutive qualifying readings; any failed check resets it to 0.
		/// </summary>
		private int i_measurenr;

		protected EventHandler eh_finishBtnClick;
		protected EventHandler eh_skipBtnClick;
		protected EventHandler eh_retryBtnBlick;

		protected override void OnCreate (Bundle bundle)
		{
			RequestWindowFeature (WindowFeatures.NoTitle);
			base.OnCreate (bundle);
			if (bundle == null) {
				so_deviceorientation = this.SetToDeviceDefaultOrientation ();
			}

			LayoutInflater inflater = LayoutInflater.From (this);
			View view = inflater.Inflate (Resource.Layout.CalibAngleXLayout, null);
			SetContentView(view);

			finishBtn = FindViewById<Button>(Resource.Id.finishButton);
			skipBtn = FindViewById<Button>(Resource.Id.skipButton);
			retryBtn = null;

			//Sensors
			_player = MediaPlayer.Create (this, Resource.Raw.slidewhistle_ticket);
			_camera = null;
			_sensorManager = null;

			VolumeControlStream = Android.Media.Stream.Music;
			audioMan = GetSystemService(Context.AudioService) as AudioManager;
			i_musicvol = audioMan.GetStreamVolume(Android.Media.Stream.Music);
			// On recreation the saved value wins, because the current volume may already be 0 from
			// muting.
			if (bundle != null) i_musicvol = bundle.GetInt ("musicvol", i_musicvol);
			if(Calibration.Mute)
				audioMan.SetStreamVolume(Android.Media.Stream.Music, 0, default(VolumeNotificationFlags));

			eh_finishBtnClick = (sender, e) => ButtonClick (sender, e);
			if (finishBtn != null) {
				finishBtn.Click += eh_finishBtnClick;
			}
			// Skip stores a zero offset and an uncalibrated flag, persists them, then releases
			// camera, sensors and player.
			eh_skipBtnClick = (sender, e) => {
				Calibration.AngleXOffset = 0.0;
				Calibration.OrientationCalibrated = false;
				Calibration.SaveCalibration ();
				CleanUp ();
				this.Finish ();
			};
			if(skipBtn != null){
				skipBtn.Click += eh_skipBtnClick;
			}
			eh_retryBtnBlick = (sender, e) => {
				i_buttonclick = 0;
				finishBtn.Text = GetString(Resource.String.calibstep2string);
				b_calibratedone = false;
				b_startmeasure = false;
			};
			if(retryBtn != null){
				retryBtn.Click += eh_retryBtnBlick;
			}
				
			// The camera is opened only to drive the torch; a null supportedFlashModes disables
			// every flash change.
			OpenCamera ();
			p = _camera.GetParameters ();
			supportedFlashModes = p.SupportedFlashModes;

			initListeners();

			//initialize filter
			ma_filter_x = new MovingAverage ();
			// InitializeMovingAverage fills the buffer and count through ref, for a window of
			// i_ma_totsize.
			ma_filter_x.InitializeMovingAverage ( ref d_ma_angleX, ref i_ma_angXcurrsize, i_ma_totsize);
			ma_filter_y = new MovingAverage ();
			ma_filter_y.InitializeMovingAverage ( ref d_ma_angleY, ref i_ma_angYcurrsize, i_ma_totsize);

			i_measurenr = 0;
		}
			
		/// <summary>
		/// Back returns to the Z-angle step without storing an X offset.
		/// </summary>
		public override void OnBackPressed ()
		{
			this.CleanUp ();
			StartActivity (typeof(CalibAngleZScreen));
			this.Finish ();
		}

		/// <summary>
		/// Camera and sensors are released here; OnResume reopens them because both fields are then
		/// null.
		/// </summary>
		protected override void OnSaveInstanceState (Bundle outState)
		{
			CloseCamera ();
			UnregisterSensors ();

			outState.PutString ("running", "yes");
			outState.PutInt ("musicvol", i_musicvol);
			base.OnSaveInstanceState (outState);
		}

		/// <summary>
		/// Detaches click handlers, restores the saved volume, releases the player, then
		/// unregisters sensors and closes the camera.
		/// </summary>
		private void CleanUp(){
			// unBind the click event handler
			if (finishBtn != null) {
				finishBtn.Click -= eh_finishBtnClick;
			}
			if(skipBtn != null){
				skipBtn.Click -= eh_skipBtnClick;
			}
			if(retryBtn != null){
				retryBtn.Click -= eh_retryBtnBlick;
			}

			// Restart sound
			audioMan.SetStreamVolume(Android.Media.Stream.Music, i_musicvol, default(VolumeNotificationFlags));

			// Release manager and MP
			_player.Release();

			// Stop camera
			UnregisterSensors ();	//sets _sensormanager to null
			CloseCamera ();
			System.GC.Collect ();
		}

		/// <summary>
		/// The first press only arms measuring. Later presses act only once calibration is done and
		/// the camera is open: torch off, cleanup, flag stored, finish.
		/// </summary>
		private void ButtonClick (object sender, EventArgs e)
		{
			if (i_buttonclick == 0) {
				finishBtn.Text = GetString(Resource.String.calibstep3string);
				b_startmeasure = true;
				i_buttonclick = 1;
			}
			else{
				if (b_calibratedone) {
					if (_camera != null) {
						if (supportedFlashModes != null) {
							// Turns the torch off before release in case the 500 ms timer has not
							// fired yet.
							flashMode = Android.Hardware.Camera.Parameters.FlashModeOff;
							p.FlashMode = flashMode;
							_camera.StopPreview ();
							_camera.SetParameters (p);
							_camera.StartPreview ();
						}
						this.CleanUp ();
						Calibration.OrientationCalibrated = true;
						Calibration.SaveCalibration ();
						this.Finish ();
					}
				}
			}
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			if (_camera == null) {
				OpenCamera ();
			}
			if (_sensorManager == null) {
				initListeners ();
			}
		}

		protected override void OnPause ()
		{
			base.OnPause ();
		}

		//OpenCamera(), sets up a camera instance and assignes the first rear facing Camera to it.
		private void OpenCamera(){
			// The loop overwrites on every back-facing match, so the highest such index is used;
			// with none, the previous id (initially 0) is opened.
			numberOfCameras = Android.Hardware.Camera.NumberOfCameras;
			Android.Hardware.Camera.CameraInfo cameraInfo = new Android.Hardware.Camera.CameraInfo ();
			for (int i = 0; i < numberOfCameras; i++) {
				Android.Hardware.Camera.GetCameraInfo (i, cameraInfo);
				if (cameraInfo.Facing == CameraFacing.Back) {
					defaultCameraId = i;
				}
			}
			_camera = Android.Hardware.Camera.Open(defaultCameraId);
		}

		private void CloseCamera ()
		{
			if(_camera != null)
			{
				_camera.StopPreview();
				_camera.Release();
			}
			_camera = null;
		}

		public ScreenOrientation SetToDeviceDefaultOrientation ()
		{
			var rotation = this.WindowManager.DefaultDisplay.Rotation;
			var config = this.Resources.Configuration;
			ScreenOrientation orient;
			// The natural orientation is landscape when an unrotated display reports landscape, or
			// a quarter-turned one reports portrait. Example: a tablet at Rotation0 in landscape
			// gives Landscape.
			if (((rotation == SurfaceOrientation.Rotation0 || rotation == SurfaceOrientation.Rotation180) && config.Orientation == Android.Content.Res.Orientation.Landscape) ||
				((rotation == SurfaceOrientation.Rotation90 || rotation == SurfaceOrientation.Rotation270) && config.Orientation == Android.Content.Res.Orientation.Portrait)) {
				orient = ScreenOrientation.Landscape;
			} else {
				orient = ScreenOrientation.Portrait;
			}

			RequestedOrientation = orient;
			rotation = SurfaceOrientation.Rotation0;
			return orient;
		}

		public SurfaceOrientation DeviceDefaultOrientation()
		{
			var rotation = this.WindowManager.DefaultDisplay.Rotation;
			// Picks landscape for quarter-turned rotations, otherwise portrait, requests it, and
			// returns the current rotation.
			Configuration config = new Configuration();

			// if lanscape
			if (rotation == SurfaceOrientation.Rotation270 || rotation == SurfaceOrientation.Rotation90)
			{
				config.Orientation = Android.Content.Res.Orientation.Landscape;
				RequestedOrientation = ScreenOrientation.Landscape;
			}
			else
			{ // if portrait or square
				config.Orientation = Android.Content.Res.Orientation.Portrait;
				RequestedOrientation = ScreenOrientation.Portrait;
			}

			return rotation;
		}

		private void UnregisterSensors()
		{
			// The null check allows repeated calls, e.g. CleanUp after OnSaveInstanceState.
			if(_sensorManager != null)	//may well be the case when going out of this view too quickly...
			{
				_sensorManager.UnregisterListener(this);
				_sensorManager = null;
			}
		}
			
		public void initListeners()
			{
			_sensorManager = (SensorManager) this.GetSystemService(SensorService);
			// One listener receives both sensors at Game rate; OnSensorChanged dispatches by
			// sensor type.
			_sensorManager.RegisterListener (this, _sensorManager.GetDefaultSensor (SensorType.Accelerometer), SensorDelay.Game);
			_sensorManager.RegisterListener (this, _sensorManager.GetDefaultSensor (SensorType.MagneticField), SensorDelay.Game);
		}

		public void OnSensorChanged(SensorEvent e){
			switch (e.Sensor.Type) {
			case SensorType.Accelerometer:
				e.Values.CopyTo (accel, 0);
				// Orientation is recomputed only on accelerometer events, using the latest stored
				// magnetometer values.
				calculateAccMagOrientation ();
				ma_filter_x.UpdateMovingAverage (ref d_ma_angleX, ref i_ma_angXcurrsize, accMagOrientation [1], i_ma_totsize);
				ma_filter_y.UpdateMovingAverage (ref d_ma_angleY, ref i_ma_angYcurrsize, accMagOrientation [0], i_ma_totsize);
				break;
			case SensorType.MagneticField:
				e.Values.CopyTo (magnet, 0);
				break;
			}

			// Measuring runs only between the first press and completion.
			if (b_startmeasure && !b_calibratedone) {
				
				double target1 = Math.PI/2; //90 degree
				double target = target1 * (-1);
				//disregard those not having done the calibration, but taking measurements "at random"
				if(Math.Abs(target - ma_filter_x.GetAverage(d_ma_angleX, i_ma_angXcurrsize)) < 0.1)
				{
					b_calibrating = true;
				}
				else{
					b_calibrating = false;
					i_measurenr = 0;
				}

				// A standard deviation above 0.03 rad also resets the count, so the device must be
				// held steady.
				if(ma_filter_x.GetStandardDeviation(d_ma_angleX, i_ma_angXcurrsize) > 0.03){
					b_calibrating = false;
					i_measurenr = 0;
				}

				if (b_calibrating)
				{
					i_measurenr++;
					// Equality fires once, since b_calibratedone blocks further passes.
					if(i_measurenr == 100)
					{
						finishBtn.Text = GetString(Resource.String.calibstep4string);
						b_calibratedone = true;
						// Equals average minus -1.570796 (≈ -π/2). Example: an average of -1.55
						// gives an offset of 0.020796.
						Calibration.AngleXOffset = -1.0 * (-1.570796 - ma_filter_x.GetAverage(d_ma_angleX, i_ma_angXcurrsize));
						// Signal sound
						_player.Start();
						if (supportedFlashModes != null) {
							// Torch is chosen only if the device lists it.
							if (supportedFlashModes.Contains (Android.Hardware.Camera.Parameters.FlashModeTorch))
								flashMode = Android.Hardware.Camera.Parameters.FlashModeTorch;
							p.FlashMode = flashMode;
							_camera.StopPreview ();
							_camera.SetParameters (p);
							_camera.StartPreview ();
						}
						// turn off flashlight
						t = new Timer ();
						t.Interval = 500;
						t.Elapsed += new ElapsedEventHandler (t_Elapsed);
						t.Start ();
					}
				}
			}
		}

		//Required to override
		public void OnAccuracyChanged (Android.Hardware.Sensor sensor, [GeneratedEnum] SensorStatus accuracy)
		{
		}
		
		public void calculateAccMagOrientation()
		{
			// If GetRotationMatrix fails, accMagOrientation keeps its previous angles.
			bool successful = SensorManager.GetRotationMatrix (rotationMatrix, null, accel, magnet);
			if (successful) {
				SensorManager.RemapCoordinateSystem (rotationMatrix, Axis.X, Axis.Z, rotationMatrix);
				SensorManager.GetOrientation (rotationMatrix, accMagOrientation);
			}
		}

		protected  void t_Elapsed (object sender, ElapsedEventArgs e)
		{
			// Stopping first makes the timer fire only once.
			t.Stop ();
			if (supportedFlashModes != null) {
				flashMode = Android.Hardware.Camera.Parameters.FlashModeOff;
				p.FlashMode = flashMode;
				_camera.SetParameters (p);
				_camera.StartPreview ();
			}
		}
	}


}
