using Microsoft.Xna.Framework;
using Xunit;

namespace Ice.Tests
{
    public class CameraTests
    {
        static void AssertNear(Vector2 expected, Vector2 actual)
        {
            Assert.True(Vector2.Distance(expected, actual) < 0.01f, "expected " + expected + ", got " + actual);
        }

        [Fact]
        public void ScreenPointsMapToTheWorldThroughPositionZoomAndScale()
        {
            World.New();
            IceCore.Resolution.Size = new Vector2(1920, 1080);
            IceCore.Resolution.Scale = 1.5f;
            var camera = new Camera { Position = new Vector2(300, -150), Zoom = 2f };

            // The screen's middle shows the camera's point; 300 pixels right of it is 150 drawing units, 100 world units.
            AssertNear(new Vector2(200, -100), camera.ScreenToWorldSpace(new Vector2(960, 540)));
            var world = camera.ScreenToWorldSpace(new Vector2(1260, 540));
            AssertNear(new Vector2(300, -100), world);

            // Drawing goes the other way: world units times Scale, through Transform, land on the same pixel.
            AssertNear(new Vector2(1260, 540), Vector2.Transform(world * 1.5f, camera.Transform));
        }

        [Fact]
        public void ZoomKeepsThePointUnderTheFingersAndStaysInRange()
        {
            World.New();
            var camera = new Camera { Position = new Vector2(50, 80) };
            var fingers = new Vector2(100, 600);
            var before = camera.ScreenToWorldSpace(fingers);

            camera.ZoomTo(2.5f, fingers);
            Assert.Equal(2.5f, camera.Zoom);
            AssertNear(before, camera.ScreenToWorldSpace(fingers));

            camera.ZoomBy(-0.5f, fingers);
            Assert.Equal(2f, camera.Zoom);
            AssertNear(before, camera.ScreenToWorldSpace(fingers));

            camera.ZoomTo(10f, fingers);
            Assert.Equal(Camera.MaxZoom, camera.Zoom);
            camera.ZoomBy(-100f, fingers);
            Assert.Equal(Camera.MinZoom, camera.Zoom);
        }

        [Fact]
        public void SeesWhatReachesTheScreenAndStaysWithinTheShipsReach()
        {
            var game = World.New();
            var camera = new Camera();

            // At zoom 1 the 1280x720 screen shows x from -640 to 640: a point 50 past the edge shows with a radius over 50.
            Assert.True(camera.IsInView(new Vector2(690, 0), 60 * 60));
            Assert.False(camera.IsInView(new Vector2(690, 0), 40 * 40));
            Assert.True(camera.IsInView(new Vector2(0, 300), 0));

            camera.Position = new Vector2(0, game.MaxDistance * 2);
            camera.Update(0.016f);
            AssertNear(new Vector2(0, game.MaxDistance), camera.Position);
        }
    }
}
