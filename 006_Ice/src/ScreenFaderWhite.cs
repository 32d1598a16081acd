/*
 * Captures everything drawn between Begin and End into an off-screen target, then draws that
 * capture onto the previously bound targets, scaled by a transparency value. Begin saves the bound
 * render targets and clears the capture to transparent. End restores them before drawing, so each
 * Begin needs a matching End. Fade sets transparency from 1 to 0 and then from 0 to 1 with
 * zero-length tween steps, running the action between them. Transparency starts at 0, so End draws
 * the capture with zero alpha until a Fade tween writes it.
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
    public class ScreenFaderWhite
    {
        private SpriteBatch spriteBatch;
        private RenderTarget2D target;
        private float transparency;
        private RenderTargetBinding[] prev;

        public ScreenFaderWhite()
        {
            spriteBatch = new SpriteBatch(IceCore.GraphicsDevice);
        }

        public void LoadContent()
        {
            target = new RenderTarget2D(IceCore.GraphicsDevice, IceCore.Resolution.Width, IceCore.Resolution.Height);
        }

        public void Fade(System.Action action)
        {
            TimeSpan time = TimeSpan.FromSeconds(0);
            Tween tween = IceCore.TweenManager.CreateTween();
            tween.To(val => transparency = val, 1, 0, time, LinearEase.Instance);
            tween.Call(action);
            tween.To(val => transparency = val, 0, 1, time, LinearEase.Instance);
            tween.Start();
        }

        public void Begin()
        {
            prev = IceCore.GraphicsDevice.GetRenderTargets();
            IceCore.GraphicsDevice.SetRenderTarget(target);
            IceCore.GraphicsDevice.Clear(Color.Transparent);
        }

        public void End()
        {
            IceCore.GraphicsDevice.SetRenderTargets(prev);
            spriteBatch.Begin();
            spriteBatch.Draw(target, Vector2.Zero, Color.White * transparency);
            spriteBatch.End();
        }
    }
}
