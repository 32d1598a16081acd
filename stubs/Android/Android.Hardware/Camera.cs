// Stand-in for the Android platform: the legacy android.hardware.Camera of the stand-in device, a
// back camera and a front one. One app may hold a camera at a time; the preview shows on the
// texture it is given; a picture is a blank JPEG of the picture size; the torch is reported.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using StandIn;

namespace Android.Hardware
{
    public enum CameraFacing
    {
        Back = 0,
        Front = 1,
    }

    public class Camera : Java.Lang.Object
    {
        static Camera opened;
        static Context openedIn;

        Parameters parameters = new Parameters();
        SurfaceTexture surface;
        bool previewing;

        Camera()
        {
        }

        public static int NumberOfCameras
        {
            get { return 2; }
        }

        public static void GetCameraInfo(int cameraId, CameraInfo cameraInfo)
        {
            cameraInfo.Facing = cameraId == 0 ? CameraFacing.Back : CameraFacing.Front;
            cameraInfo.Orientation = 90;
        }

        public static Camera Open(int cameraId)
        {
            if (opened != null && openedIn == Application.Context)
                throw new Java.Lang.RuntimeException("Fail to connect to camera service");
            openedIn = Application.Context;
            return opened = new Camera();
        }

        public Parameters GetParameters()
        {
            return parameters.Copy();
        }

        public void SetParameters(Parameters p)
        {
            var torch = p.FlashMode == Parameters.FlashModeTorch;
            if (torch != (parameters.FlashMode == Parameters.FlashModeTorch))
                Device.Report(torch ? "torch on" : "torch off");
            parameters = p.Copy();
            if (previewing)
                StartPreview();
        }

        public void SetPreviewTexture(SurfaceTexture surfaceTexture)
        {
            surface = surfaceTexture;
        }

        public void SetDisplayOrientation(int degrees)
        {
        }

        public void StartPreview()
        {
            previewing = true;
            if (surface != null)
                surface.Shows = "camera preview " + parameters.PreviewSize.Width + "x" + parameters.PreviewSize.Height;
        }

        public void StopPreview()
        {
            previewing = false;
            if (surface != null)
                surface.Shows = null;
        }

        public void Release()
        {
            StopPreview();
            if (parameters.FlashMode == Parameters.FlashModeTorch)
                Device.Report("torch off");
            if (opened == this)
                opened = null;
        }

        /// <summary>Takes a picture from the running preview, which stops; the callbacks come on the UI thread.</summary>
        public void TakePicture(IShutterCallback shutter, IPictureCallback raw, IPictureCallback jpeg)
        {
            if (!previewing)
                throw new Java.Lang.RuntimeException("takePicture failed");
            StopPreview();
            var size = parameters.PictureSize;
            Loop.Post(() =>
            {
                if (shutter != null)
                    shutter.OnShutter();
                Device.Report("camera takes a picture " + size.Width + "x" + size.Height + (parameters.FlashMode == "on" ? " with flash" : ""));
                if (raw != null)
                    raw.OnPictureTaken(null, this);
                if (jpeg != null)
                    jpeg.OnPictureTaken(Bitmap.BlankJpeg(size.Width, size.Height), this);
            });
        }

        public interface IShutterCallback
        {
            void OnShutter();
        }

        public interface IPictureCallback
        {
            void OnPictureTaken(byte[] data, Camera camera);
        }

        public interface IPreviewCallback
        {
            void OnPreviewFrame(byte[] data, Camera camera);
        }

        public interface IAutoFocusCallback
        {
            void OnAutoFocus(bool success, Camera camera);
        }

        public class CameraInfo : Java.Lang.Object
        {
            public CameraFacing Facing;
            public int Orientation;
        }

        public class Size : Java.Lang.Object
        {
            internal Size(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; private set; }
            public int Height { get; private set; }
        }

        /// <summary>The camera's settings, with what the stand-in device's back camera supports.</summary>
        public class Parameters : Java.Lang.Object
        {
            public const string FlashModeOff = "off";
            public const string FlashModeTorch = "torch";

            internal Size PreviewSize = new Size(640, 480);
            internal Size PictureSize = new Size(2592, 1944);

            public IList<Size> SupportedPreviewSizes { get; } = new List<Size> { new Size(1280, 720), new Size(960, 720), new Size(640, 480), new Size(320, 240) };
            public IList<Size> SupportedPictureSizes { get; } = new List<Size> { new Size(2592, 1944), new Size(1280, 960), new Size(640, 480) };
            public IList<string> SupportedFocusModes { get; } = new List<string> { "auto", "fixed", "infinity" };
            public IList<string> SupportedFlashModes { get; } = Device.CameraHasFlash ? new List<string> { "off", "auto", "on", "torch" } : null;
            public string FocusMode { get; set; } = "auto";
            public string FlashMode { get; set; } = FlashModeOff;
            public ImageFormatType PictureFormat { get; set; } = ImageFormatType.Jpeg;
            public float FocalLength { get; } = 3.5f;
            public float VerticalViewAngle { get; } = 45.3f;
            internal int Rotation;

            public void SetPreviewSize(int width, int height)
            {
                PreviewSize = new Size(width, height);
            }

            public void SetPictureSize(int width, int height)
            {
                PictureSize = new Size(width, height);
            }

            public void SetRotation(int rotation)
            {
                Rotation = rotation;
            }

            internal Parameters Copy()
            {
                return (Parameters)MemberwiseClone();
            }
        }
    }
}

namespace StandIn
{
    public static partial class Device
    {
        /// <summary>Whether the back camera has a flash; without one it reports no flash modes, as a phone does.</summary>
        public static bool CameraHasFlash = true;
    }
}
