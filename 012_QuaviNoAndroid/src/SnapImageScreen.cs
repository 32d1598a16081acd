using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Hardware;
using Android.OS;
using Android.Views;
using Android.Widget;
using QuaviNo.Core;

namespace QuaviNoAndroid
{
    /// <summary>
    /// Start screen: the camera preview with the phone's tilt. A snap records a new measurement with
    /// the averaged pitch and roll, the reference height and the calibrated focus, stores its photo
    /// as QuaviNo/System/{ID}.jpg and opens the measuring screen on it. Buttons lead to the saved
    /// jobs and to the setup.
    /// </summary>
    [Activity(Label = "QuaviNo", MainLauncher = true)]
    public class SnapImageScreen : Activity, TextureView.ISurfaceTextureListener, ISensorEventListener, Android.Hardware.Camera.IPictureCallback
    {
        private TextureView _textureView;
        private Button btn_snap;
        private TextView tv_AngleX, tv_AngleZ;
        private Android.Hardware.Camera _camera;
        private SensorManager _sensorManager;
        private float[] magnet = new float[3];
        private float[] accel = new float[3];
        private float[] accMagOrientation = new float[3];
        private float[] rotationMatrix = new float[9];
        private MovingAverage ma_filter = new MovingAverage();
        private double[] d_ma_angleX, d_ma_angleZ;
        private int i_ma_angXcurrsize, i_ma_angZcurrsize;
        private int i_ma_totsize = 5;

        protected override void OnCreate(Bundle bundle)
        {
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(bundle);
            _textureView = new TextureView(this);
            _textureView.SurfaceTextureListener = this;
            View overlay = LayoutInflater.From(this).Inflate(Resource.Layout.SnapImageScreen, null);
            SetContentView(_textureView);
            AddContentView(overlay, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));

            btn_snap = FindViewById<Button>(Resource.Id.btnFinishSnap);
            tv_AngleX = FindViewById<TextView>(Resource.Id.tvAngleX);
            tv_AngleZ = FindViewById<TextView>(Resource.Id.tvAngleZ);
            btn_snap.Click += (sender, e) => {
                if (_camera != null)
                {
                    btn_snap.Enabled = false;
                    _camera.TakePicture(null, null, this);
                }
            };
            FindViewById<ImageButton>(Resource.Id.ibtnMeasurementList).Click += (sender, e) => StartActivity(typeof(MeasurementList));
            FindViewById<ImageButton>(Resource.Id.ibtnSettings).Click += (sender, e) => StartActivity(typeof(SetupScreen));

            ma_filter.InitializeMovingAverage(ref d_ma_angleX, ref i_ma_angXcurrsize, i_ma_totsize);
            ma_filter.InitializeMovingAverage(ref d_ma_angleZ, ref i_ma_angZcurrsize, i_ma_totsize);
        }

        // The camera and the sensors are held only while the screen is in front.
        protected override void OnResume()
        {
            base.OnResume();
            _camera = Android.Hardware.Camera.Open(0);
            if (_textureView.IsAvailable)
                StartPreview(_textureView.SurfaceTexture);
            _sensorManager = (SensorManager)GetSystemService(Context.SensorService);
            _sensorManager.RegisterListener(this, _sensorManager.GetDefaultSensor(SensorType.Accelerometer), SensorDelay.Game);
            _sensorManager.RegisterListener(this, _sensorManager.GetDefaultSensor(SensorType.MagneticField), SensorDelay.Game);
        }

        protected override void OnPause()
        {
            base.OnPause();
            _sensorManager.UnregisterListener(this);
            if (_camera != null)
            {
                _camera.StopPreview();
                _camera.Release();
                _camera = null;
            }
        }

        public void OnSurfaceTextureAvailable(SurfaceTexture surface, int w, int h)
        {
            if (_camera != null)
                StartPreview(surface);
        }

        private void StartPreview(SurfaceTexture surface)
        {
            _camera.SetPreviewTexture(surface);
            _camera.StartPreview();
        }

        public void OnSensorChanged(SensorEvent e)
        {
            switch (e.Sensor.Type)
            {
                case SensorType.Accelerometer:
                    e.Values.CopyTo(accel, 0);
                    // As on the orientation calibration screens: the camera axis is the one that
                    // tilts, so pitch is 0 with the phone upright and grows as it looks down.
                    if (SensorManager.GetRotationMatrix(rotationMatrix, null, accel, magnet))
                    {
                        SensorManager.RemapCoordinateSystem(rotationMatrix, Axis.X, Axis.Z, rotationMatrix);
                        SensorManager.GetOrientation(rotationMatrix, accMagOrientation);
                        ma_filter.UpdateMovingAverage(ref d_ma_angleX, ref i_ma_angXcurrsize, accMagOrientation[1], i_ma_totsize);
                        ma_filter.UpdateMovingAverage(ref d_ma_angleZ, ref i_ma_angZcurrsize, accMagOrientation[2], i_ma_totsize);
                        tv_AngleX.Text = "X = " + Math.Round((ma_filter.GetAverage(d_ma_angleX, i_ma_angXcurrsize) - Calibration.AngleXOffset) / Math.PI * 180, 1) + "°";
                        tv_AngleZ.Text = "Z = " + Math.Round((ma_filter.GetAverage(d_ma_angleZ, i_ma_angZcurrsize) - Calibration.AngleZOffset) / Math.PI * 180, 1) + "°";
                    }
                    break;
                case SensorType.MagneticField:
                    e.Values.CopyTo(magnet, 0);
                    break;
            }
        }

        void Android.Hardware.Camera.IPictureCallback.OnPictureTaken(byte[] data, Android.Hardware.Camera camera)
        {
            MeasurementImage mi_measurement = new MeasurementImage();
            mi_measurement.AngleX = ma_filter.GetAverage(d_ma_angleX, i_ma_angXcurrsize);
            mi_measurement.AngleZ = ma_filter.GetAverage(d_ma_angleZ, i_ma_angZcurrsize);
            mi_measurement.RefHeight = Calibration.RefHeight;
            mi_measurement.RefUnit = Calibration.RefUnit;
            // A focus of 0 lets the measuring screen work it out from the camera.
            mi_measurement.Focus = Calibration.FocusCalibrated ? Calibration.Focus : 0;
            // Saved undated: the measuring screen deletes it unless it is saved under a name.
            MeasurementManager.SaveMeasurement(mi_measurement);

            string path = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/QuaviNo/System/";
            Directory.CreateDirectory(path);
            File.WriteAllBytes(System.IO.Path.Combine(path, mi_measurement.ID + ".jpg"), data);

            Intent measure = new Intent(this, typeof(MeasureOnGroundScreenNEW));
            measure.PutExtra("MeasurementID", mi_measurement.ID);
            StartActivity(measure);
            Finish();
        }
    }
}
