using Microsoft.Xna.Framework;

namespace Ice
{
    /// <summary>
    /// The view onto the world. Position is the point at the centre of the screen, in drawing
    /// units (world units times Resolution.Scale, as the renderers draw); Zoom is how many screen
    /// pixels one drawing unit takes. Zoom stays between 0.1 and 3, the range the renderers'
    /// zoom curves cover, and the centre stays inside the area ships may reach.
    /// </summary>
    public class Camera
    {
        public const float MinZoom = 0.1f;
        public const float MaxZoom = 3f;

        public Vector2 Position;
        public float Zoom = 1f;

        /// <summary>
        /// Maps drawing units to screen pixels: the centre point goes to the middle of the screen.
        /// </summary>
        public Matrix Transform
        {
            get
            {
                return Matrix.CreateTranslation(-Position.X, -Position.Y, 0) *
                    Matrix.CreateScale(Zoom, Zoom, 1) *
                    Matrix.CreateTranslation(IceCore.Resolution.Size.X / 2, IceCore.Resolution.Size.Y / 2, 0);
            }
        }

        public Vector2 ScreenToWorldSpace(Vector2 screen)
        {
            return ((screen - IceCore.Resolution.Size / 2) / Zoom + Position) / IceCore.Resolution.Scale;
        }

        /// <summary>
        /// Whether a circle around a world point (its squared radius in world units) reaches into
        /// the visible part of the world.
        /// </summary>
        public bool IsInView(Vector2 position, float radiusSquared)
        {
            var center = Position / IceCore.Resolution.Scale;
            var half = IceCore.Resolution.Size / 2 / (Zoom * IceCore.Resolution.Scale);
            var closest = Vector2.Clamp(position, center - half, center + half);
            return (position - closest).LengthSquared() <= radiusSquared;
        }

        public void MoveBy(Vector2 delta)
        {
            Position += delta;
        }

        public void ZoomBy(float amount, Vector2 screenPoint)
        {
            ZoomTo(Zoom + amount, screenPoint);
        }

        /// <summary>
        /// Changes the zoom while the world point under screenPoint stays where it is on screen.
        /// </summary>
        public void ZoomTo(float zoom, Vector2 screenPoint)
        {
            var fixedPoint = ScreenToWorldSpace(screenPoint) * IceCore.Resolution.Scale;
            Zoom = MathHelper.Clamp(zoom, MinZoom, MaxZoom);
            Position = fixedPoint - (screenPoint - IceCore.Resolution.Size / 2) / Zoom;
        }

        public void Update(float dt)
        {
            float maxDistance = IceCore.Game.MaxDistance * IceCore.Resolution.Scale;
            if (Position.LengthSquared() > maxDistance * maxDistance)
            {
                Position = Vector2.Normalize(Position) * maxDistance;
            }
        }

        public CameraSave MakeSave()
        {
            return new CameraSave { Position = Position, Zoom = Zoom };
        }

        public void LoadSave(CameraSave save)
        {
            Position = save.Position;
            Zoom = save.Zoom;
        }
    }
}
