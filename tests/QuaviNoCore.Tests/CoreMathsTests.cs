using System;
using System.IO;
using System.Linq;
using QuaviNo.Core;
using Xunit;

namespace QuaviNoCore.Tests
{
    /// <summary>
    /// Camera 1 m above the ground, tilted down by 0.5 rad, focus 1000 px, image centre at (500, 500).
    /// Expected values are worked from the pinhole geometry.
    /// </summary>
    public class CoreMathsTests
    {
        const double Pitch = 0.5, Focus = 1000, CameraHeight = 1;

        static CoreMathsTests()
        {
            StandIn.Device.DataRoot = Path.Combine(Path.GetTempPath(), "quavino-core-tests-" + Guid.NewGuid());
        }

        static MeasurementImage Photo()
        {
            Calibration.AngleXOffset = 0;
            Calibration.AngleZOffset = 0;
            StyleSheet.ImgWidth = 1000;
            StyleSheet.ImgHeight = 1000;
            StyleSheet.XPxOffset = 0;
            StyleSheet.YPxOffset = 0;
            return new MeasurementImage { AngleX = Pitch, AngleZ = 0, Focus = Focus };
        }

        static Measurement OnGround(params (double u, double v)[] pixels)
        {
            var m = new Measurement { Normal = new double[] { 0, 1, 0 }, Plane = new QuaviNo.Core.Point(0, -CameraHeight, 0) };
            foreach (var (u, v) in pixels)
                m.Points.Add(new QuaviNo.Core.Point { GroundU = u, GroundV = v });
            return m;
        }

        /// <summary>Horizontal distance to where a ray angle below the horizon meets the ground.</summary>
        static double GroundDistance(double below)
        {
            return CameraHeight / Math.Tan(below);
        }

        [Fact]
        public void PixelsProjectToTheGroundWhereTheirRaysMeetIt()
        {
            var mi = Photo();
            var m = OnGround((500, 500), (500, 600), (600, 600));
            for (var i = 0; i < 3; i++)
                m.PointXZCoord(mi, i);

            // The centre ray is 0.5 rad below the horizon; forward is -Z.
            Assert.Equal(-CameraHeight, m.Points[0].Y, 6);
            Assert.Equal(0, m.Points[0].X, 6);
            Assert.Equal(-GroundDistance(Pitch), m.Points[0].Z, 6);
            // 100 px lower in the image is atan(0.1) more below the horizon, so nearer.
            var near = GroundDistance(Pitch + Math.Atan(0.1));
            Assert.Equal(-near, m.Points[1].Z, 6);
            // 100 px to the right: the ray (100, -100, -f) turned down by the pitch drops
            // f sin(a) + 100 cos(a) per unit of its length, so it meets the ground at that scale.
            Assert.Equal(100 * CameraHeight / (Focus * Math.Sin(Pitch) + 100 * Math.Cos(Pitch)), m.Points[2].X, 6);
            Assert.Equal(-near, m.Points[2].Z, 6);
            Assert.Equal(Math.Round(m.Points[2].X, 2), m.CalculateLength(1, 2));
        }

        [Fact]
        public void HeightStandsOnItsBasePoint()
        {
            var mi = Photo();
            var m = OnGround((500, 600), (500, 400));
            m.Geometry = Measurement.MeasurementGeometry.HEIGHT;
            m.HeightID = 1;
            m.PointXZCoord(mi, 0);
            m.RecalcMeasurement(mi, 1);

            // The top ray, atan(0.1) above the centre ray, meets the vertical through the base.
            var distance = GroundDistance(Pitch + Math.Atan(0.1));
            var expected = CameraHeight - distance * Math.Tan(Pitch - Math.Atan(0.1));
            Assert.Equal(-distance, m.Points[1].Z, 6);
            Assert.Equal(Math.Round(expected, 2), m.Height);
        }

        [Fact]
        public void FocusFollowsFromAReferenceLengthAtAKnownDistance()
        {
            // An object 0.297 m long seen square-on from 1 m covers f * 0.297 px.
            Calibration.RefHeight = 1;
            Calibration.RefDistance = 0.297;
            Calibration.RefAngleX = 0;
            Calibration.AngleXOffset = 0;
            Calibration.RefDistPoint1 = new QuaviNo.Core.Point { GroundU = 100, GroundV = 200 };
            Calibration.RefDistPoint2 = new QuaviNo.Core.Point { GroundU = 100 + 180, GroundV = 200 + 240 };
            Calibration.CalibrateFocusFromDistance(0, 0);
            Assert.Equal(300 / 0.297, Calibration.Focus, 6);
        }

        [Fact]
        public void UnitsConvertThroughMetres()
        {
            Assert.Equal(254, Calibration.UnitConversion(10, "in", "mm"), 9);
            Assert.Equal(3, Calibration.UnitConversion(1, "yd", "ft"), 9);
            Assert.Equal(1.5, Calibration.UnitConversion(150, "cm", "m"), 9);
        }

        [Fact]
        public void SettingsAreKeptInThePreferences()
        {
            Calibration.Zoom = 9;
            Calibration.RefUnit = "cm";
            Calibration.SaveCalibration();
            Calibration.Zoom = 1;
            Calibration.RefUnit = "m";
            Calibration.ReadCalibration();
            Assert.Equal(9, Calibration.Zoom);
            Assert.Equal("cm", Calibration.RefUnit);
            Assert.True(File.Exists(Path.Combine(StandIn.Device.DataDir, "shared_prefs", "QuaviNo.xml")));
        }

        [Fact]
        public void EachPhotoKeepsItsOwnUnit()
        {
            var metres = new MeasurementImage { RefUnit = "m" };
            new MeasurementImage { RefUnit = "ft" };
            Assert.Equal("m", metres.RefUnit);
        }

        [Fact]
        public void MeasurementsAreSavedToTheXmlStoreAndReadBack()
        {
            var line = OnGround((500, 500), (500, 600));
            line.Length = 1.25;
            var item = new MeasurementImage { Name = "fence", Date = new DateTime(2026, 12, 1), Notes = "north side" };
            item.Measurements.Add(line);
            var id = MeasurementManager.SaveMeasurement(item);
            var undated = new MeasurementImage { Name = "draft" };
            MeasurementManager.SaveMeasurement(undated);

            var file = MeasurementRepository.DatabaseFilePath;
            var xml = File.ReadAllText(file);
            Assert.Contains("fence", xml);
            Assert.Contains("north side", xml);

            // Reading back skips undated records and purges them from the file.
            var saved = MeasurementManager.GetMeasurements();
            Assert.DoesNotContain(saved, x => x.Name == "draft");
            var back = MeasurementManager.GetMeasurement(id);
            Assert.Equal("fence", back.Name);
            Assert.Equal(1.25, back.Measurements.Single().Length);
            Assert.Equal(600, back.Measurements.Single().Points[1].GroundV);
            Assert.DoesNotContain("draft", File.ReadAllText(file));
            Assert.Equal(1, MeasurementManager.DeleteMeasurement(id));
            Assert.Equal(-1, MeasurementManager.DeleteMeasurement(id));
        }
    }
}
