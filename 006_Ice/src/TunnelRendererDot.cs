/*
 * A dot moving from Start toward End at 100 units per second, removed once within 20 units of End.
 * Draw skips dots outside the camera view, fades them near both stations and takes its color and
 * pulsing scale from the owning TunnelRenderer. Above zoom 0.6 it also draws a dimmer copy 6 units
 * lower.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ice
{
    public class TunnelRendererDot
    {
        public Vector2 Start;
        public Vector2 End;

        public Vector2 Position;
        public Vector2 Direction;
        public float Angle;

        public bool Remove;

        TunnelRenderer renderer;

        public TunnelRendererDot(TunnelRenderer renderer)
        {
            this.renderer = renderer;
        }

        public void Update(float dt)
        {
            Position += (Direction * dt) * 100f;

            float sl = (End - Position).LengthSquared();

            // 400 is 20 squared, compared with the squared length to avoid a square root.
            if (sl < 400f)
            {
                Remove = true;
            }
        }

        public void Draw()
        {
            if (!IceCore.Game.Camera.IsInView(Position, 150f * 150f))
            {
                return;
            }

            Color color = renderer.Color;
            Texture2D texture = IceCore.Assets.Tunel;

            float length = 90f;
            float alphaMultiplier = 1.0f;

            // Squared distance minus 90 squared: at 150 units this is 22500 − 8100 = 14400, above
            // 10000, so there is no fade; at 110 units it is 4000, giving alpha 0.4.
            float distance1 = (Start - Position).LengthSquared() - (length * length);
            float distance2 = (End - Position).LengthSquared() - (length * length);
            float lerpDistance = 100f * 100f;

            if (distance1 < lerpDistance)
            {
                alphaMultiplier = MathHelper.Lerp(0, 1, distance1 / lerpDistance);
            }

            // Because it is checked second, the End fade overrides the Start fade when both apply.
            if (distance2 < lerpDistance)
            {
                alphaMultiplier = MathHelper.Lerp(0, 1, distance2 / lerpDistance);
            }

            // The dot is drawn 10 world units wide, times the renderer's pulse.
            float scale = 10f / texture.Width * renderer.Scale;
            IceCore.Game.SpriteBatch.Draw(texture, Position * IceCore.Resolution.Scale, null, color * alphaMultiplier, Angle, texture.Center(), new Vector2(scale * IceCore.Resolution.Scale, scale * IceCore.Resolution.Scale), SpriteEffects.None, 0);

            if (IceCore.Game.Camera.Zoom > 0.6f)
            {
                IceCore.Game.SpriteBatch.Draw(texture, (Position + new Vector2(0, 6)) * IceCore.Resolution.Scale, null, color * alphaMultiplier * 0.4f, Angle, texture.Center(), new Vector2(scale * IceCore.Resolution.Scale, scale * IceCore.Resolution.Scale), SpriteEffects.None, 0);
            }
        }
    }
}
