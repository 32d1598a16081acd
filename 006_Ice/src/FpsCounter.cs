using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ice
{
    /// <summary>
    /// Counts the frames drawn each second and shows the last count in the top left corner.
    /// </summary>
    public class FpsCounter
    {
        private SpriteBatch spriteBatch;
        private float elapsed;
        private int frames;
        private int fps;

        public void Initialize()
        {
            spriteBatch = new SpriteBatch(IceCore.GraphicsDevice);
        }

        public void Draw(float dt)
        {
            frames++;
            elapsed += dt;
            if (elapsed >= 1f)
            {
                fps = frames;
                frames = 0;
                elapsed -= 1f;
            }

            // Text 30 units high on the 720-unit reference scale.
            var text = "FPS: " + fps;
            float scale = 30f / IceCore.Assets.Quadfont.MeasureString(text).Y * IceCore.Resolution.Scale;
            spriteBatch.Begin();
            spriteBatch.DrawString(IceCore.Assets.Quadfont, text, new Vector2(10, 10) * IceCore.Resolution.Scale, Color.WhiteSmoke, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            spriteBatch.End();
        }
    }
}
