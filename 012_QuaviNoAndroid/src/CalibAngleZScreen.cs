/*
 * Shows a full-screen rear-camera preview under an overlay with a vertical reference line and a
 * help dialog. While open, it smooths the roll angle from accelerometer and magnetometer readings
 * over 5 samples. Pressing finish stores that average as Calibration.AngleZOffset and moves on to
 * the X-angle step. Preview starts only once OnSurfaceTextureAvailable delivers a surface. That
 * callback picks a preview size near 4:3, centres the texture view and starts the camera. OnResume
 * restarts the preview directly when a surface is still held.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Hardware;
using Android.Widget;
using Android.Graphics;
using Android.Hardware.Display;
using Android.Media;
using Android.Content.Res;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Util;
using QuaviNo.Core;
using Camera = Android.Hardware.Camera;

namespace QuaviNoAndroid
{
	/// <summary>
	/// No fixed orientation; OnCreate requests the device's natural one, which CameraPreview uses
	/// for rotation.
	/// </summary>
	[Activity(Label = "CalibAngleZScreen")]
	public class CalibAngleZScreen : Activity, TextureView.ISurfaceTextureListener, ISensorEventListener
	{
		protected Button finishBtn = null;
		public static readonly object _syncLock = new object ();
		/// <summary>
		/// Roll window of 5 samples, shorter than the X step's 10.
		/// </summary>
		private int i_ma_totsize = 5;

		private TextureView _textureView;
		private TextView _sensorTextView;
		/// <summary>
		/// Surface size from OnSurfaceTextureAvailable, used by CenterSurfaceTexture; 0 before that
		/// callback.
		/// </summary>
		private int i_layoutwidth, i_layoutheight;
		/// <summary>
		/// Live surface kept so OnResume can restart the preview after the camera was released;
		/// null once destroyed.
		/// </summary>
		private SurfaceTexture st_surfacetexture;
		private ScreenOrientation so_deviceorientation;
		private HelpCalibAngleZFragment hcazf_help;

		//Camera instance variables
		private Camera _camera;
		/// <summary>
		/// Chosen by GetOptimalCameraSize; CameraPreview reads it, so it must be set first.
		/// </summary>
		private Camera.Size mPreviewSize;
		private IList<Camera.Size> mSupportedPreviewSizes;
		private int defaultCameraId;
		private int numberOfCameras;

		//Sensor instance variables
		public SensorManager _sensorManager;
		public float[] magnet = new float[3];
		public float[] accel = new float[3];
		public float[] accMagOrientation = new float[3];
		public float[] rotationMatrix = new float[9];

		private MovingAverage ma_filter;
		private double[] d_ma_angleZ;
		int i_ma_angZcurrsize;

		protected EventHandler eh_btnclick;


		protected override void OnCreate (Bundle bundle)
		{
			RequestWindowFeature (WindowFeatures.NoTitle);
			base.OnCreate (bundle);
			so_deviceorientation = this.SetToDeviceDefaultOrientation ();
			_textureView = new TextureView (this);
			_textureView.SurfaceTextureListener = this;
			LayoutInflater inflater = LayoutInflater.From (this);

			View overlay = inflater.Inflate (Resource.Layout.MeasureLayout, null);
			// The texture view is the base content; the overlay is laid over it at full size.
			SetContentView (_textureView);
			// Taken before the view is laid out, so both values are normally 0 here;
			// OnSurfaceTextureAvailable sets them again before CenterSurfaceTexture runs.
			i_layoutwidth = _textureView.Width;
			i_layoutheight = _textureView.Height;
			AddContentView (overlay, new ViewGroup.LayoutParams (ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.FillParent));

			finishBtn = FindViewById<Button>(Resource.Id.finishButton);

			_sensorTextView = FindViewById<TextView> (Resource.Id.sensorView);

			// Vertical reference line drawn on top of the preview.
			DrawVRefLine drawvline = new DrawVRefLine (this);
			((ViewGroup)overlay).AddView (drawvline);

			eh_btnclick = (sender, e) => ButtonClick (sender, e);
			if (finishBtn != null) {
				finishBtn.Click += eh_btnclick;
			}

			// define new Fragment that shows upon creation
			FragmentTransaction ft = this.FragmentManager.BeginTransaction ();
			hcazf_help = new HelpCalibAngleZFragment ();
			hcazf_help.Show (ft, "dialog_fragment");

			// Only the camera is opened here; preview waits for the surface callback.
			OpenCamera ();

			initListeners ();

			//initialize filter need to calibrate Z angle before lying on table
			ma_filter = new MovingAverage ();
			ma_filter.InitializeMovingAverage (ref d_ma_angleZ, ref i_ma_angZcurrsize, i_ma_totsize);
		}

		/// <summary>
		/// Acts only while the camera is open; the offset is the current smoothed roll, taken
		/// before CleanUp clears the filter.
		/// </summary>
		private void ButtonClick (object sender, EventArgs e)
		{
			if (_camera != null) {
				Calibration.AngleZOffset = ma_filter.GetAverage (d_ma_angleZ, i_ma_angZcurrsize);
				this.CleanUp ();
				StartActivity (typeof(CalibAngleXScreen));
				this.Finish ();
			}
		}
			

		public override bool OnKeyUp (Keycode keyCode, KeyEvent e)
		{
		    if (keyCode == Keycode.Menu)
			{
				// define new Fragment that shows upon creation
				FragmentTransaction ft = this.FragmentManager.BeginTransaction ();
				hcazf_help = new HelpCalibAngleZFragment ();
				hcazf_help.Show (ft, "dialog_fragment");
				return true;
		    }
			return base.OnKeyUp(keyCode, e);
		}

		protected override void OnSaveInstanceState (Bundle outState)
		{
			CloseCamera ();
			UnregisterSensors ();

			outState.PutString ("running", "yes");
			base.OnSaveInstanceState (outState);
		}

		/// <summary>
		/// Back leaves calibration without storing a Z offset.
		/// </summary>
		public override void OnBackPressed ()
		{
			this.CleanUp ();
			this.Finish ();
		}

		/// <summary>
		/// Besides releasing sensors and camera, it clears the filter and disposes the texture
		/// view, so the activity must finish afterwards.
		/// </summary>
		private void CleanUp(){

			if (finishBtn != null) {
				finishBtn.Click -= eh_btnclick;
			}
			finishBtn = null;

			UnregisterSensors ();
			CloseCamera ();
			ma_filter = null;
			_textureView.Dispose ();
			_textureView = null;
			System.GC.Collect ();
		}

		protected override void OnResume ()
		{
			// The camera is null after OnSaveInstanceState or surface destruction. When a surface
			// survives, the preview restarts here because the availability callback will not fire
			// again.
			if (_camera == null) {
				OpenCamera ();
				if (st_surfacetexture != null) CameraPreview (st_surfacetexture);
			}

			if (_sensorManager == null) {
				initListeners ();
			}

			base.OnResume ();
		}


		protected override void OnPause ()
		{
			base.OnPause ();
		}

		//OpenCamera(), sets up a camera instance and assignes the first rear facing Camera to it.
		private void OpenCamera ()
		{
			// The highest-index back-facing camera wins; with none, defaultCameraId stays 0.
			numberOfCameras = Camera.NumberOfCameras;
			Camera.CameraInfo cameraInfo = new Camera.CameraInfo ();
			for (int i = 0; i < numberOfCameras; i++) {
				Camera.GetCameraInfo (i, cameraInfo);
				if (cameraInfo.Facing == CameraFacing.Back) {
					defaultCameraId = i;
				}
			}
			_camera = Camera.Open (defaultCameraId);
		}

		//CameraPreview: When the camera shows the preview on the SurfaceTexture bound to our TextureView.
		private void CameraPreview (SurfaceTexture surface)
		{
			// Applies the chosen size and JPEG format, binds the surface, then rotates 90, 270, 0
			// or 180 degrees for Portrait, ReversePortrait, Landscape or ReverseLandscape. It
			// needs _camera and mPreviewSize set.
			Camera.Parameters parameters = _camera.GetParameters ();
			parameters.SetPreviewSize (mPreviewSize.Width, mPreviewSize.Height);
			parameters.PictureFormat = ImageFormatType.Jpeg;
			_camera.SetPreviewTexture(surface);
			if (so_deviceorientation == ScreenOrientation.Portrait) {
				parameters.SetRotation (90);
				_camera.SetDisplayOrientation (90);
			}
			if (so_deviceorientation == ScreenOrientation.ReversePortrait) {
				parameters.SetRotation (270);
				_camera.SetDisplayOrientation (270);
			}
			if (so_deviceorientation == ScreenOrientation.Landscape) {
				parameters.SetRotation (0);
				_camera.SetDisplayOrientation (0);
			}
			if (so_deviceorientation == ScreenOrientation.ReverseLandscape) {
				parameters.SetRotation (180);
				_camera.SetDisplayOrientation (180);
			}

			_camera.SetParameters (parameters);
			_camera.StartPreview ();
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

		public ScreenOrientation SetToDeviceDefaultOrientation()
		{
			var rotation = this.WindowManager.DefaultDisplay.Rotation;
			var config = this.Resources.Configuration;
			ScreenOrientation orient;
			if (((rotation == SurfaceOrientation.Rotation0 || rotation == SurfaceOrientation.Rotation180) && config.Orientation == Android.Content.Res.Orientation.Landscape) ||
				((rotation == SurfaceOrientation.Rotation90 || rotation == SurfaceOrientation.Rotation270) && config.Orientation == Android.Content.Res.Orientation.Portrait))
			{
				orient = ScreenOrientation.Landscape;
			}
			else
			{
				orient = ScreenOrientation.Portrait;
			}

			RequestedOrientation = orient;
			rotation = SurfaceOrientation.Rotation0;
			return orient;
		}

		public void CenterSurfaceTexture(TextureView tv_texture)
		{
			int prevWidth = i_layoutwidth;
			int prevHeight = i_layoutheight;
			int previewWidth = prevWidth;
			int previewHeight = prevHeight;
			if(mPreviewSize != null)
			{
				previewWidth = mPreviewSize.Width;
				previewHeight = mPreviewSize.Height;
			}

			// Compares aspect ratios by cross-multiplying to letterbox the preview. Example: a
			// 1080x1920 view and 640x480 preview gives 518400 < 1228800, so the else branch
			// applies. Height becomes 480*1080/640 = 810, laid out from 555 to 1365.
			if (prevWidth * previewHeight > prevHeight * previewWidth)
			{
				int scaledChildWidth = previewWidth * prevHeight / previewHeight;
				tv_texture.Layout((prevWidth - scaledChildWidth)/2, 0, (prevWidth + scaledChildWidth)/2, prevHeight);
			}
			else
			{
				int scaledChildHeight = previewHeight* prevWidth / previewWidth;
				tv_texture.Layout(0, (prevHeight - scaledChildHeight)/2, prevWidth, (prevHeight + scaledChildHeight)/2);
			}
		}

		private Camera.Size GetOptimalCameraSize(IList<Camera.Size>sizes, int h)
		{
			//ratio 4:3 = 1.333333 ; 16:9 = 1.777777
			double ASPECT_TOLERANCE = 0.1;
			double targetRatio = 1.333333;
			if (sizes == null)
				return null;

			Camera.Size optimalSize = null;
			double minDiff = Double.MaxValue;

			int targetHeight = h;

			// Try to find an size match aspect ratio and size
			foreach (Camera.Size size in sizes) {
				double ratio = (double) size.Width / size.Height;
				if (Math.Abs(ratio - targetRatio) > ASPECT_TOLERANCE)
					continue;
				// Strict less-than keeps the first of equally close sizes. Example: h=1080 rejects
				// 1920x1080 (1.78) and picks 1440x1080 (1.333, difference 0).
				if (Math.Abs(size.Height - targetHeight) < minDiff) {
					optimalSize = size;
					minDiff = Math.Abs(size.Height - targetHeight);
				}
			}

			// Cannot find the one match the aspect ratio, ignore the requirement
			if (optimalSize == null) {
				minDiff = Double.MaxValue;
				foreach (Camera.Size size in sizes) {
					if (Math.Abs(size.Height - targetHeight) < minDiff) {
						optimalSize = size;
						minDiff = Math.Abs(size.Height - targetHeight);
					}
				}
			}
			return optimalSize;
		}

		public void OnSurfaceTextureAvailable (SurfaceTexture surface, int w, int h)
		{
			// Sizes the view to the surface; the surface width is passed as the target height
			// below.
			_textureView.LayoutParameters = new FrameLayout.LayoutParams (w, h);
			try
			{
				Camera.Parameters parameters = _camera.GetParameters ();

				//List of available sizes
				mSupportedPreviewSizes = parameters.SupportedPreviewSizes;

				//selects a supported size that matches our own preferred aspect ratio and size
				mPreviewSize = GetOptimalCameraSize(mSupportedPreviewSizes, w);
				i_layoutwidth = w;
				i_layoutheight = h;
				CenterSurfaceTexture(_textureView);
				st_surfacetexture = surface;
				CameraPreview (st_surfacetexture);
			}
			catch(Java.IO.IOException ex)
			{
				System.Console.WriteLine (ex.Message);
			}
		}

		//When the SurfaceTexture is destroyed, stop the preview and release the camera.
		public bool OnSurfaceTextureDestroyed (SurfaceTexture surface)
		{
			// Clearing the surface stops OnResume from restarting on a dead texture; returning
			// true lets the view release it.
			st_surfacetexture = null;
			if (_camera != null) {
				_camera.StopPreview ();
				_camera.Release ();
				_camera = null;
			}
			return true;
		}

		public void OnSurfaceTextureSizeChanged (SurfaceTexture surface, int width, int height)
		{
		}

		public void OnSurfaceTextureUpdated (SurfaceTexture surface)
		{
		}
			
		// Sensor part
		public void initListeners()
		{
			_sensorManager = (SensorManager) this.GetSystemService(SensorService);
			_sensorManager.RegisterListener (this, _sensorManager.GetDefaultSensor (SensorType.Accelerometer), SensorDelay.Game);
			_sensorManager.RegisterListener (this, _sensorManager.GetDefaultSensor (SensorType.MagneticField), SensorDelay.Game);
		}

		private void UnregisterSensors(){
			_sensorManager.UnregisterListener (this);
			_sensorManager = null;
		}

		public void OnSensorChanged(SensorEvent e){
			switch (e.Sensor.Type) {
			case SensorType.Accelerometer:
				e.Values.CopyTo (accel, 0);
				calculateAccMagOrientation ();
				if (ma_filter != null) {
					// Index 2 is roll after the X/Z remap.
					ma_filter.UpdateMovingAverage (ref d_ma_angleZ, ref i_ma_angZcurrsize, accMagOrientation [2], i_ma_totsize);
				}
				break;
			case SensorType.MagneticField:
				e.Values.CopyTo (magnet, 0);
				break;
			}	
		}

		//Required to override
		public void OnAccuracyChanged (Android.Hardware.Sensor sensor, [GeneratedEnum] SensorStatus accuracy)
		{
		}

		public void calculateAccMagOrientation()
		{
			// If the rotation matrix cannot be built, the previous angles stay in
			// accMagOrientation.
			bool successful = SensorManager.GetRotationMatrix (rotationMatrix, null, accel, magnet);
			if (successful) {
				SensorManager.RemapCoordinateSystem (rotationMatrix, Axis.X, Axis.Z, rotationMatrix);
				SensorManager.GetOrientation (rotationMatrix, accMagOrientation);
			}
		}
	}
}
