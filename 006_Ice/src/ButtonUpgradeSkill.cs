/*
 * Draws a clickable upgrade button that fades in and out with Active and reacts to touch input.
 * Update moves transparency toward full or empty, marks the button highlighted while a pressed or
 * moving touch lies over its box, and raises Clicked for each tap gesture inside it. The frame a
 * highlight begins, a button sound plays unless sound is muted. Highlighting also resets
 * clickFluctuation to 1, which then decays, so Draw briefly tints the button toward
 * ColorHighlighted and enlarges it. GetScale and GetBoundingBox derive the drawn size from Size
 * and the Plus texture, so drawing and hit-testing agree.
 */
using System;
using BlueTween;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;

namespace Ice
{
    /// <summary>
    /// Upgrade button of the game's interface. With a controller in use, ControllerLabel (a glyph
    /// of the font, the D-pad direction that buys the same upgrade) is drawn at its corner.
    /// </summary>
    public class ButtonUpgradeSkill : ScreenElement
    {
        public event Action Clicked;
        public string ControllerLabel;
        SpriteFont font;
        bool highlighted;
        /// <summary>
        /// Opacity multiplier from 0 to 1 on everything drawn; it rises over 0.3 s while Active and
        /// falls over 0.2 s otherwise, e.g. at dt = 1/60 it grows by about 0.056 per frame.
        /// </summary>
        float transparency;
        /// <summary>
        /// Click pulse from 0 to 1; it blends the colour toward ColorHighlighted and the scale from
        /// 1 to 1.3, and it falls from 1 to 0 in 0.2 s once highlighting stops.
        /// </summary>
        float clickFluctuation;

        public bool Active { get; set; }
        public Vector2 Position { get; set; }
        public float Size { get; set; }
        public Color Color { get; set; }
        public Color ColorHighlighted { get; set; }
        
        public override void LoadContent()
        {
            font = IceCore.Content.Load<SpriteFont>("fonts/quadfont");
        }

        public override void Update(float dt)
        {
            if (Active)
            {
                transparency += (1f / 0.3f) * dt;
                if (transparency > 1) transparency = 1;
            }
            else
            {
                transparency -= (1f / 0.2f) * dt;
                if (transparency < 0) transparency = 0;
            }

            // Keeping the previous frame's state lets the sound play only on the frame
            // highlighting begins, not every frame a finger stays on the button.
            var lastHighlighted = highlighted;
            highlighted = false;

            if (Active)
            {
                var rect = GetBoundingBox();

                foreach (var touch in IceCore.Input.TouchLocations)
                {
                    if (touch.State == TouchLocationState.Pressed || touch.State == TouchLocationState.Moved)
                    {
                        // The touch is a sphere of radius 10 scaled pixels, so a touch just
                        // outside the box edge still counts.
                        var p = new BoundingSphere(new Vector3(touch.Position, 0), 10f * IceCore.Resolution.Scale);
                        if (rect.Intersects(p))
                        {
                            IceCore.Game.IgnoreTap = true;
                            highlighted = true;
                        }
                    }
                }

                foreach (var gesture in IceCore.Input.Gestures)
                {
                    if (gesture.GestureType == GestureType.Tap)
                    {
                        var p = new BoundingSphere(new Vector3(gesture.Position, 0), 10f * IceCore.Resolution.Scale);
                        if (rect.Intersects(p))
                        {
                            IceCore.Game.IgnoreTap = true;

                            // Copying the delegate to a local first means a handler removed
                            // between the null check and the call cannot cause a null call.
                            Action clicked = this.Clicked;   
                            if (clicked != null)
                                clicked();
                        }
                    }
                }
            }

            if (Active && !lastHighlighted && highlighted)
            {
				PlayButtonSound();
            }

            if (highlighted && Active)
                clickFluctuation = 1;
            else
                clickFluctuation -= (1f / 0.2f) * dt;

            if (clickFluctuation < 0) clickFluctuation = 0;
        }

        private void PlayButtonSound()
        {
            if (!IceCore.SaveManager.MuteSound)
                IceCore.Assets.ButtonSound2.Play();
        }

        public override void Draw()
        {
            var tex = IceCore.Assets.Plus;

            var size = tex.Size();
            var scale = GetScale();

            IceCore.ScreenManager.SpriteBatch.Draw(tex, Position, null, Color.Lerp(Color, ColorHighlighted, clickFluctuation) * transparency, 0, size / 2,
                IceCore.Resolution.Scale * MathHelper.Lerp(1f, 1.3f, clickFluctuation) * scale, SpriteEffects.None, 0);

            // A second copy, 6 scaled pixels lower, at 40% of the main opacity.
            IceCore.ScreenManager.SpriteBatch.Draw(tex, Position + new Vector2(0, 6) * IceCore.Resolution.Scale, null, Color.Lerp(Color, ColorHighlighted, clickFluctuation) * transparency * 0.4f, 0, size / 2,
                IceCore.Resolution.Scale * MathHelper.Lerp(1f, 1.3f, clickFluctuation) * scale, SpriteEffects.None, 0);

            if (ControllerLabel != null && IceCore.ControllerInput.HasConnectedController && !IceCore.SaveManager.DisableController)
            {
                // The label is as high as 60% of the button, at the corner the game-speed label uses.
                var labelSize = font.MeasureString(ControllerLabel);
                // With Size 100 and a label 50 units high, the glyph scale is 100 * 0.6 / 50 = 1.2
                // times the resolution scale.
                IceCore.ScreenManager.SpriteBatch.DrawString(font, ControllerLabel, Position + size * scale * 0.6f * IceCore.Resolution.Scale, Color.WhiteSmoke * transparency,
                    0, labelSize / 2, Size * 0.6f / labelSize.Y * IceCore.Resolution.Scale, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Size is the wanted width in unscaled units, and 0 keeps the texture's own width; e.g. a
        /// 64-pixel texture with Size 96 gives 1.5.
        /// </summary>
        float GetScale()
        {
            var tex = IceCore.Assets.Plus;
            var size = tex.Size();

            float scale = 1;
            if (Size != 0)
                scale = Size / size.X;

            return scale;
        }

        /// <summary>
        /// The box lies flat at z = 0, centred on Position, and its half extents do not include the
        /// 1.3 pulse enlargement.
        /// </summary>
        BoundingBox GetBoundingBox()
        {
            var tex = IceCore.Assets.Plus;

            var scale = GetScale();

            var size = tex.Size() / 2 * IceCore.Resolution.Scale * scale;
            return new BoundingBox(new Vector3(Position - size, 0), new Vector3(Position + size, 0));
        }
    }
}
