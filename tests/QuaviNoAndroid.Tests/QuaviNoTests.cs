using System;
using System.IO;
using System.Linq;
using Android.Graphics;
using Android.Widget;
using QuaviNo.Core;
using QuaviNoAndroid;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuaviNoAndroid.Tests
{
    /// <summary>
    /// The app on the stand-in device, driven as a person does. The phone is held 1.5 m above the
    /// ground with a calibrated focus of 1000 px; the screen is 720x1280, so the image centre is
    /// (360, 640).
    /// </summary>
    public class QuaviNoTests : IDisposable
    {
        const double Height = 1.5, Focus = 1000, Pitch = 0.5;

        public QuaviNoTests()
        {
            Device.DataRoot = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "quavino-tests-" + Guid.NewGuid());
            Calibration.RefUnit = "m";
            Calibration.RefHeight = Height;
            Calibration.Focus = Focus;
            Calibration.FocusCalibrated = true;
            Calibration.AngleXOffset = 0;
            Calibration.AngleZOffset = 0;
            Calibration.ShowHelp = false;
            Calibration.FirstGroundMeas = Calibration.FirstWallMeas = Calibration.FirstPlaneMeas = false;
            Calibration.Mute = false;
            Calibration.Zoom = 6;
            Device.Start(typeof(SnapImageScreen));
        }

        public void Dispose()
        {
            Device.Stop();
            Assert.Empty(Device.Crashes);
        }

        static void Do(params string[] commands)
        {
            foreach (var command in commands)
                Device.Command(command);
        }

        static string Text(string id)
        {
            string text = null;
            Device.Run(() => text = ((TextView)Device.Find(id)).Text);
            return text;
        }

        /// <summary>The phone tilted down by the pitch (radians), level sideways.</summary>
        static void Hold(double pitch, double roll = 0)
        {
            var g = 9.81;
            Do(FormattableString.Invariant($"sensor accelerometer {-g * Math.Sin(roll) * Math.Cos(pitch)} {g * Math.Cos(roll) * Math.Cos(pitch)} {g * Math.Sin(pitch)}"),
                "sensor magnetic 0 -20 -40");
        }

        static MeasureOnGroundScreenNEW Snap()
        {
            Hold(Pitch);
            var shown = "X = " + Math.Round(Pitch / Math.PI * 180, 1) + "°";
            Assert.True(Device.WaitFor(() => Text("tvAngleX") == shown));
            Do("tap btnFinishSnap");
            Assert.True(Device.WaitFor(() => Device.Current is MeasureOnGroundScreenNEW));
            return (MeasureOnGroundScreenNEW)Device.Current;
        }

        /// <summary>A point: the first tap zooms in, the second sets it.</summary>
        static void Point(double u, double v)
        {
            var at = FormattableString.Invariant($"tapat image_page5 {u} {v}");
            Do(at, at);
        }

        /// <summary>Where the ray of an image row meets the ground, from the camera.</summary>
        static double GroundDistance(double v)
        {
            return Height / Math.Tan(Pitch + Math.Atan((v - 640) / Focus));
        }

        /// <summary>How high over the ground point of row v the ray of row vTop passes.</summary>
        static double HeightOver(double v, double vTop)
        {
            return Height - GroundDistance(v) * Math.Tan(Pitch + Math.Atan((vTop - 640) / Focus));
        }

        static string Shown(double value)
        {
            return Math.Round(value, 2).ToString();
        }

        [Fact]
        public void Q1_ThePhotoIsStoredWithItsTiltAndOpenedForMeasuring()
        {
            var screen = Snap();
            var photo = screen.mi_measurement;
            Assert.Equal(Pitch, photo.AngleX, 5);
            Assert.Equal(0, photo.AngleZ, 5);
            Assert.Equal(Height, photo.RefHeight);
            Assert.Equal(Focus, photo.Focus);
            Assert.Same(photo, MeasurementManager.GetMeasurement(photo.ID));
            var file = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/QuaviNo/System/" + photo.ID + ".jpg";
            var picture = BitmapFactory.DecodeFile(file, null);
            Assert.Equal(2592, picture.Width);
            Assert.Contains("TapImageView #image_page5 (picture", Device.Screen());
        }

        [Fact]
        public void Q2_ALineOnTheGroundIsMeasuredWhereItsRaysMeetTheGround()
        {
            Snap();
            Do("menu menuitemLength");
            Point(360, 900);
            Point(360, 1100);
            var length = Shown(GroundDistance(900) - GroundDistance(1100));
            Assert.Equal("Length: " + length + " m", Text("mdf_tvLength"));
            Do("tap mdf_btnOk");
            Assert.Contains("text \"" + length + "m\" along 360,900-360,1100", Device.Screen());
        }

        [Fact]
        public void Q2_DraggingACornerOfASurfaceMeasuresItAgain()
        {
            Snap();
            Do("menu menuitemSurface");
            Point(200, 900);
            Point(360, 900);
            Point(360, 1100);
            Do("tap mdf_btnOk");
            Do("drag image_page5 360 1100 360 1000");
            Assert.Contains("text \"" + Shown(GroundDistance(900) - GroundDistance(1000)) + "m\" along 360,900-360,1000", Device.Screen());
        }

        [Fact]
        public void Q3_AJobIsSavedWithNameAndNotesAndItsPictureSavedAndMailed()
        {
            var screen = Snap();
            Do("menu menuitemLength");
            Point(360, 900);
            Point(360, 1100);
            Do("tap mdf_btnOk", "menu menuitemSaveMeas", "type etObjName fence", "tap btnSave",
                "menu submenuitemNotes", "type etNotes north side", "tap btnSave",
                "menu submenuitemSavejpg", "type etFileName fence", "tap btnSave");
            var job = MeasurementManager.GetMeasurements().Single(m => m.ID == screen.mi_measurement.ID);
            Assert.Equal("fence", job.Name);
            Assert.Equal("north side", job.Notes);
            Assert.Contains("toast: Job saved", Device.Log);
            var user = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/QuaviNo/User/";
            Assert.Equal(720, BitmapFactory.DecodeFile(user + "fence.jpg", null).Width);
            Device.TakeLog();
            Do("menu submenuitemEmail");
            var mail = Device.TakeLog().Single();
            Assert.StartsWith("chooser \"Share with\": android.intent.action.SEND image/jpeg file://" + user + "attachement.jpg", mail);
            Assert.Contains("Attached the picture of fence", mail);
            Assert.Contains("#1: " + Shown(GroundDistance(900) - GroundDistance(1100)) + "m\n", mail);
        }

        [Fact]
        public void Q4_TheSavedListOpensAJobDeletesItAndUndoes()
        {
            var screen = Snap();
            Do("menu menuitemLength");
            Point(360, 900);
            Point(360, 1100);
            Do("tap mdf_btnOk", "menu menuitemSaveMeas", "type etObjName shed", "tap btnSave", "menu submenuitemLeaveMeasurement");
            Assert.True(Device.WaitFor(() => Device.Current is SnapImageScreen || Device.Current == null));
            Device.Start(typeof(SnapImageScreen));
            Do("tap ibtnMeasurementList");
            var row = MeasurementManager.GetMeasurements().FindIndex(m => m.Name == "shed");
            Do("item taskListView " + row);
            Assert.Contains("UIPolyLine [drew line 360,900-360,1100", Device.Screen());
            Do("back");
            Assert.True(Device.WaitFor(() => Device.Current is SnapImageScreen));
            Do("tap ibtnMeasurementList", "item taskListView " + row + " long");
            var system = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/QuaviNo/System/";
            Assert.DoesNotContain(MeasurementManager.GetMeasurements(), m => m.Name == "shed");
            Assert.True(File.Exists(system + "undo.jpg"));
            Do("tap btn_undo");
            var back = MeasurementManager.GetMeasurements().Single(m => m.Name == "shed");
            Assert.True(File.Exists(system + back.ID + ".jpg"));
            Assert.False(File.Exists(system + "undo.jpg"));
            Assert.Contains("\"shed\"", Device.Screen());
        }

        [Fact]
        public void Q5_TheFocusIsCalibratedFromAReferenceLengthAtAKnownHeight()
        {
            Calibration.FocusCalibrated = false;
            Calibration.RefHeightCalibrated = false;
            Do("tap ibtnSettings", "tap btnFocus", "item spRefObject 0", "tap btnOk", "type etRefHeight 1.2", "tap btnOk", "tap btnOk");
            Assert.Equal(0.297, Calibration.RefDistance, 6);
            Assert.Equal(1.2, Calibration.RefHeight);
            Hold(Math.PI / 2);
            Do("tap buttonOK", "tap SnapButton");
            Assert.True(Device.WaitFor(() => Device.Current is CalibFScreen));
            Do("tap buttonOK");
            Do("tapat image_view 360 500", "tapat image_view 360 500", "tapat image_view 360 800");
            Assert.False(Calibration.FocusCalibrated);
            Do("tapat image_view 360 800");
            Assert.True(Calibration.FocusCalibrated);
            Assert.Equal(1.2 * 300 / 0.297, Calibration.Focus, 3);
            Do("tap button_finish");
            Assert.True(Device.WaitFor(() => Device.Current is SetupScreen));
        }

        [Fact]
        public void Q6_TheRollAndPitchOffsetsComeFromTheSensors()
        {
            Do("tap ibtnSettings", "tap btnOrientation", "tap buttonOK");
            Hold(0, 0.03);
            Do("wait 0.5", "tap finishButton");
            Assert.Equal(0.03, Calibration.AngleZOffset, 4);
            Assert.True(Device.WaitFor(() => Device.Current is CalibAngleXScreen));
            Do("tap finishButton");
            // Face down, 0.05 rad short of flat.
            Hold(-Math.PI / 2 + 0.05);
            Assert.True(Device.WaitFor(() => Device.Log.Contains("torch off"), 10));
            Assert.Equal(0.05, Calibration.AngleXOffset, 4);
            Assert.Contains("sound plays: raw/slidewhistle_ticket (once)", Device.Log);
            Do("tap finishButton");
            Assert.True(Calibration.OrientationCalibrated);
        }

        [Fact]
        public void Q7_TheChessboardScreenTakesItsPictureWithTheChosenFlash()
        {
            Do("tap ibtnSettings", "tap btnLensDistortion", "item sp_flash 0");
            Assert.Equal(0, Calibration.FlashType);
            // The preview keeps the size chosen for the screen once the picture settings are set.
            Assert.Contains("TextureView (camera preview 960x720)", Device.Screen());
            Device.TakeLog();
            Do("tap finishBtn");
            Assert.Contains("camera takes a picture 640x480 with flash", Device.TakeLog());
        }

        [Fact]
        public void OnAPhoneWithNoFlashTheStoredAutoFlashTurnsOff()
        {
            Calibration.FlashType = 2;
            Device.CameraHasFlash = false;
            try
            {
                Do("tap ibtnSettings", "tap btnLensDistortion");
                Assert.Contains("TextView \"Off\"", Device.Screen());
            }
            finally
            {
                Device.CameraHasFlash = true;
            }
        }

        [Fact]
        public void Q8_SetupKeepsTheSoundAndHelpSettingsAndLeadsToEachCalibration()
        {
            Do("tap ibtnSettings", "tap cbMute", "tap cbShowHelp");
            Assert.True(Calibration.Mute);
            Assert.True(Calibration.ShowHelp);
            Calibration.ReadCalibration();
            Assert.True(Calibration.Mute);
            foreach (var (button, screen) in new[] { ("btnFocus", typeof(CalibRefLengthScreen)), ("btnOrientation", typeof(CalibAngleZScreen)), ("btnLensDistortion", typeof(SnapChessScreen)) })
            {
                Do("tap " + button);
                Assert.True(Device.WaitFor(() => Device.Current.GetType() == screen));
                // Back closes a help dialog first, then the screen.
                for (var i = 0; i < 2 && !(Device.Current is SetupScreen); i++)
                    Do("back");
                Assert.IsType<SetupScreen>(Device.Current);
            }
        }

        [Theory]
        [InlineData("menuitemCircumference", "360,900 360,1100")]
        [InlineData("menuitemSurface", "200,900 360,900 360,1100")]
        [InlineData("menuitemCylinder", "360,1100 360,900 360,600")]
        [InlineData("menuitemBox", "360,1100 360,900 200,900 200,600")]
        [InlineData("menuitemPipe", "360,1100 360,900 360,600 200,600")]
        public void AreasAndVolumesFollowEachShape(string shape, string points)
        {
            var screen = Snap();
            Do("menu " + shape);
            foreach (var point in points.Split(' ').Select(p => p.Split(',').Select(double.Parse).ToArray()))
                Point(point[0], point[1]);
            var m = screen.mi_measurement.Measurements.Single();
            switch (m.Geometry)
            {
                case Measurement.MeasurementGeometry.CIRCLE:
                    Assert.Equal(Math.Round(Math.PI * Math.Pow(m.Length / 2, 2), 2), m.Area);
                    break;
                case Measurement.MeasurementGeometry.RECTANGLE:
                    Assert.Equal(Math.Round(m.Length * m.Width, 2), m.Area);
                    break;
                case Measurement.MeasurementGeometry.CYLINDER:
                    // The last point stands over the second: the height is vertical.
                    Assert.Equal(Shown(HeightOver(900, 600)), m.Height.ToString());
                    Assert.Equal(Math.Round(Math.PI * Math.Pow(m.Length / 2, 2) * m.Height, 2), m.Volume);
                    break;
                default:
                    Assert.Equal(Shown(HeightOver(900, 600)), m.Height.ToString());
                    Assert.Equal(Math.Round(m.Length * m.Width * m.Height, 2), m.Volume);
                    break;
            }
            Assert.Contains(m.Volume != 0 ? "Volume: " + m.Volume + " m³" : "Area: " + m.Area + " m²", Text(m.Volume != 0 ? "mdf_tvVolume" : "mdf_tvArea"));
        }

        [Fact]
        public void ALineOnAWallStandsWhereAHeightOverItsFootWould()
        {
            Snap();
            Do("menu menuitemWall");
            Point(200, 800);
            Point(520, 800);
            Do("menu menuitemLength");
            Point(360, 800);
            Point(360, 500);
            Assert.Equal("Length: " + Shown(HeightOver(800, 500)) + " m", Text("mdf_tvLength"));
        }

        /// <summary>Snaps, raises the plane to the height between image rows 1000 and 900, and measures from row 900 to 700 on it.</summary>
        static MeasureOnGroundScreenNEW MeasureOnARaisedPlane()
        {
            var screen = Snap();
            Do("menu menuitemPlane");
            Point(360, 1000);
            Point(360, 900);
            Do("menu menuitemLength");
            Point(360, 900);
            Point(360, 700);
            return screen;
        }

        [Fact]
        public void ARaisedPlaneMeasuresAtItsHeight()
        {
            MeasureOnARaisedPlane();
            // The plane lies that much nearer the camera, so its rays meet it that much sooner.
            var scale = (Height - HeightOver(1000, 900)) / Height;
            Assert.Equal("Length: " + Shown(scale * (GroundDistance(700) - GroundDistance(900))) + " m", Text("mdf_tvLength"));
        }

        [Fact]
        public void AMeasurementKeepsItsPlaneWhenGroundIsPickedAgain()
        {
            var screen = MeasureOnARaisedPlane();
            var plane = screen.mi_measurement.Measurements.Single().Plane.Y;
            Do("tap mdf_btnOk", "menu menuitemWallImage");
            Assert.Equal(plane, screen.mi_measurement.Measurements.Single().Plane.Y);
        }

        [Fact]
        public void TheCalibrationPhotoWaitsForTheLevelAndSteadyPhone()
        {
            Device.Start(typeof(CalibSnapImageScreen));
            Do("tap buttonOK");
            // Tilted 10 degrees: the button is off.
            Hold(Math.PI / 2 - 0.17);
            Assert.True(Device.WaitFor(() => Text("txtAngleX") == "X = " + Math.Round(-0.17 / 3.1415 * 180, 1) + "°;"));
            Do("tap SnapButton");
            Assert.Contains("Button #SnapButton \"Snap\" (disabled)", Device.Screen());
            // Level on average but shaking: the button is on, yet no picture is taken.
            for (var i = 0; i < 40; i++)
            {
                Hold(Math.PI / 2 + (i % 2 == 0 ? 0.06 : -0.06));
                System.Threading.Thread.Sleep(30);
                if (i == 20)
                    Do("tap SnapButton");
            }
            Assert.DoesNotContain(Device.Log, l => l.StartsWith("camera takes a picture"));
            Hold(Math.PI / 2);
            Assert.True(Device.WaitFor(() => Device.Current is CalibFScreen));
            Assert.Contains("camera takes a picture 1280x960", Device.Log);
        }

        [Fact]
        public void TheReferenceLengthComesFromTheObjectOrIsTyped()
        {
            Device.Start(typeof(CalibRefLengthScreen));
            Do("item spRefObject 1");
            Assert.Equal(11 * 0.0254, Calibration.RefDistance, 6);
            Do("item spRefObject 2", "tap btnOk");
            Assert.Contains("toast: Enter the length of the reference object first.", Device.Log);
            Do("type txtLH 0,35");
            Assert.Equal(0.35, Calibration.RefDistance, 6);
        }

        [Fact]
        public void ATypedLengthWithNoNumberIsNoLength()
        {
            Device.Start(typeof(CalibRefLengthScreen));
            Do("item spRefObject 2", "type txtLH .");
            Assert.Equal(0, Calibration.RefDistance);
        }
    }
}
