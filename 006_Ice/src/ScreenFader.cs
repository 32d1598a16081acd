/*
 * Draws a full-screen black overlay whose opacity a tween drives, so a change can be hidden behind
 * a fade to black and back. Fade tweens transparency from 0 to 1 over 0.2 seconds, runs the given
 * action while the screen is fully covered, then tweens back to 0 over another 0.2 seconds.
 * LoadContent must run before the first Fade, because Draw uses the black texture as soon as
 * transparency leaves 0.
 */
using System;
using BlueTween;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Color=Microsoft.Xna.Framework.Color;
using Vector2=Microsoft.Xna.Framework.Vector2;

namespace Ice
{
    public class ScreenFader
    {
        private SpriteBatch spriteBatch;
        private Texture2D fade;
        private float transparency;

        public ScreenFader()
        {
            spriteBatch = new SpriteBatch(IceCore.GraphicsDevice);
        }

        public void LoadContent()
        {
            PrepareFade();
        }

        public void Fade(System.Action action)
        {
            TimeSpan time = TimeSpan.FromSeconds(0.2f);
            Tween tween = IceCore.TweenManager.CreateTween();
            tween.To(val => transparency = val, 0, 1, time, LinearEase.Instance);
            tween.Call(action);
            tween.To(val => transparency = val, 1, 0, time, LinearEase.Instance);
            tween.Start();
        }

        public void Draw()
        {
            if (transparency != 0)
            {
                spriteBatch.Begin();
                spriteBatch.Draw(fade, Vector2.Zero, Color.White * transparency);
                spriteBatch.End();
            }
        }

        /// <summary>
        /// Builds the black texture by clearing a render target the size of the resolution, then
        /// sets the target back to null so later drawing goes to the back buffer.
        /// </summary>
        private void PrepareFade()
        {
            RenderTarget2D target = new RenderTarget2D(IceCore.GraphicsDevice, IceCore.Resolution.Width, IceCore.Resolution.Height);
            IceCore.GraphicsDevice.SetRenderTarget(target);
            IceCore.GraphicsDevice.Clear(Color.Black);
            IceCore.GraphicsDevice.SetRenderTarget(null);
            fade = target;
        }
    }
}
