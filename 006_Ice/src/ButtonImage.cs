/*
 * Draws a texture as a touch and gamepad button, with a fade-in, a grow-and-tint response and an
 * optional drop shadow. Start fades it in, and only then are Clicked and SideClicked raised;
 * Pressed fires on touch-down without that wait. Each Update hit-tests touches and taps against a
 * box built from the same scale Draw uses, and reads controllers while the parent screen has this
 * element selected. Draw enlarges the image by clickFluctuation from Update, and when the element
 * is selected by controller it frames the image with ">" and "<" glyphs from the quad font.
 */
using System;
using BlueTween;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Ice
{
    public class ButtonImage : ScreenElement
    {
        public event Action Clicked;
        /// <summary>
        /// Raised on the frame a touch first lands inside the box, even before the fade-in ends and
        /// even with IgnoreTap set.
        /// </summary>
        public event Action Pressed;
        /// <summary>
        /// Only the D-pad drives it, with -1 for left and 1 for right; with no subscriber, sideways
        /// input does nothing here.
        /// </summary>
        public event Action<int> SideClicked;
        public string Texture;
        /// <summary>
        /// Target width or height, per SizeMeasurment, before resolution scaling; 0 draws at
        /// texture size.
        /// </summary>
        public float Size;
        public Vector2 Position;
        public Color Color, ColorHighlighted;
        /// <summary>
        /// How far the shadow drops, in units before resolution scaling; the constructor sets 6.
        /// </summary>
        public float Offset;
        public SizeMeasurment SizeMeasurment;
        /// <summary>
        /// Multiplies only the hit box, not the drawn image; the constructor sets 1.
        /// </summary>
        public float BoundingScale;
        public bool DisableShadow;
        /// <summary>
        /// Suppresses the touch highlight, its sound and its grow effect, but taps still raise
        /// Clicked.
        /// </summary>
        public bool IgnoreTap;

        private Texture2D texture;
        private bool highlighted;
        private bool highlightMarker;
        private float transparency;
        private float clickFluctuation;
        private bool ready;

        public ButtonImage()
        {
            Offset = 6;
            BoundingScale = 1;
        }

        public override void Initialize()
        {
            // Overwrites any earlier ColorHighlighted, so it must be set after Initialize to tint
            // on highlight.
            this.ColorHighlighted = Color;
            base.Initialize();
        }

        public override void Start()
        {
            this.transparency = 0;
            this.clickFluctuation = 0;
            this.highlighted = false;
            this.ready = false;

            Tween tween = IceCore.TweenManager.CreateTween();
            // The fade lasts a random 0.2 to 0.4 seconds, and ready is set after it.
            tween.To(val => transparency = val, 0.0f, 1.0f, TimeSpan.FromSeconds(IceCore.Random.NextFloat(0.2f, 0.4f)), LinearEase.Instance);
            tween.Call(() => { ready = true; });
            tween.Start();

            base.Start();
        }

        public override void LoadContent()
        {
            texture = IceCore.Content.Load<Texture2D>(Texture);
        }

        public override void Update(float dt)
        {
            bool lastHighlighted = highlighted;
            highlighted = false;
            highlightMarker = false;

            // Controller input counts only while the parent screen selects this element.
            if (IceCore.ControllerInput.HasConnectedController && ParentScreen != null && ParentScreen.SelectedElement == this)
            {
                highlightMarker = true;

                foreach (var gamePadStatePair in IceCore.ControllerInput.ConnectedControllers)
                {
                    // Edge-triggered on a released-to-pressed change of A or X, checked for every
                    // connected pad.
                    if (gamePadStatePair.Current.Buttons.A == ButtonState.Pressed && gamePadStatePair.Last.Buttons.A == ButtonState.Released
                        || gamePadStatePair.Current.Buttons.X == ButtonState.Pressed && gamePadStatePair.Last.Buttons.X == ButtonState.Released)
                    {
                        if (ready && Clicked != null)
                        {
                            Clicked();
                        }
                    }
                    if (gamePadStatePair.Current.DPad.Left == ButtonState.Pressed && gamePadStatePair.Last.DPad.Left == ButtonState.Released)
                    {
                        if (ready && SideClicked != null)
                        {
                            SideClicked(-1);
                        }
                    }
                    if (gamePadStatePair.Current.DPad.Right == ButtonState.Pressed && gamePadStatePair.Last.DPad.Right == ButtonState.Released)
                    {
                        if (ready && SideClicked != null)
                        {
                            SideClicked(1);
                        }
                    }
                }
            }

            // Get the scaled bounding box
            BoundingBox boundingBox = GetBoundingBox();
            foreach (var touch in IceCore.Input.TouchLocations)
            {
                // Released touches are skipped, so lifting a finger ends the highlight that frame.
                if (touch.State == TouchLocationState.Moved || touch.State == TouchLocationState.Pressed)
                {
                    var touchPoint = new BoundingSphere(new Vector3(touch.Position, 0), 1 * IceCore.Resolution.Scale);
                    if (boundingBox.Intersects(touchPoint))
                    {
                        highlighted = true;
                        if (touch.State == TouchLocationState.Pressed && this.Pressed != null)
                        {
                            this.Pressed();
                        }
                    }
                }
            }

            foreach (var gesture in IceCore.Input.Gestures)
            {
                if (gesture.GestureType == GestureType.Tap)
                {
                    var gesturePoint = new BoundingSphere(new Vector3(gesture.Position, 0), 1 * IceCore.Resolution.Scale);
                    if (ready && boundingBox.Intersects(gesturePoint) && Clicked != null)
                    {
                        Clicked();
                    }
                }
            }


            // Applied after both input loops, so touches still raise Pressed and taps still raise
            // Clicked.
            if (IgnoreTap)
            {
                highlighted = false;
            }

            if (!lastHighlighted && highlighted)
            {
                PlayButtonSound();
            }

            if (highlighted)
            {
                clickFluctuation = 1f;
            }
            else
            {
                // Decays 5 per second, so a full highlight fades in 0.2 seconds.
                clickFluctuation -= 5 * dt;
            }

            if (clickFluctuation < 0)
            {
                clickFluctuation = 0;
            }
        }

        private void PlayButtonSound()
        {
            if (!IceCore.SaveManager.MuteSound)
            {
                IceCore.Assets.ButtonSound2.Play();
            }
        }

        /// <summary>
        /// A 64x32 texture with Size 128 gives 2 when measured horizontally and 4 when measured
        /// vertically.
        /// </summary>
        private float GetScale()
        {
            var size = texture.Size();
            float defaultScale = 1;
            if (this.Size != 0)
            {
                defaultScale = this.Size / (this.SizeMeasurment == SizeMeasurment.Horizontal ? size.X : size.Y);
            }

            return defaultScale;
        }

        public override void Draw()
        {
            var size = texture.Size();
            float defaultScale = GetScale();

            // An origin at half the texture size centres the image on Position, and the highlight
            // scales it up to 1.3x.
            IceCore.ScreenManager.SpriteBatch.Draw(texture, Position,
                null, Color.Lerp(Color, ColorHighlighted, clickFluctuation) * transparency,
                0, size / 2, IceCore.Resolution.Scale * MathHelper.Lerp(1f, 1.3f, clickFluctuation) * defaultScale, SpriteEffects.None, 0);

            if (!DisableShadow)
            {
                IceCore.ScreenManager.SpriteBatch.Draw(texture, Position + new Vector2(0, Offset) * IceCore.Resolution.Scale,
                    null, Color.Lerp(Color, ColorHighlighted, clickFluctuation) * transparency * 0.4f,
                    0, size / 2, IceCore.Resolution.Scale * MathHelper.Lerp(1f, 1.3f, clickFluctuation) * defaultScale, SpriteEffects.None, 0);
            }

            if (highlightMarker)
            {
                var quadfont = IceCore.Assets.Quadfont;

                // Glyphs are sized so their measured height equals the image height at
                // defaultScale. Texture height 32, defaultScale 2 and glyph height 16 give a glyph
                // scale of 4; the highlight growth is not included.
                var quadScale = texture.Height * defaultScale;
                var quadMeasure = quadfont.MeasureString(">");

                var scale = quadScale / quadMeasure.Y;
                // Shadow offset for the glyphs is 6 times one hundredth of their rendered height.
                var offsetPercent = (quadMeasure.Y * scale) / 100f;

                // Left
                IceCore.ScreenManager.SpriteBatch.DrawString(quadfont, ">", Position - new Vector2(Size * 0.8f, 0) * IceCore.Resolution.Scale, Color,
                    0, quadfont.MeasureString(">") / 2, IceCore.Resolution.Scale * scale, SpriteEffects.None, 0);
                // Glyphs sit Size * 0.8 left and right of centre and use Size directly, not the
                // texture's scaled width; with Size 0 both land on Position.
                IceCore.ScreenManager.SpriteBatch.DrawString(quadfont, ">", Position + (-new Vector2(Size * 0.8f, 0) + new Vector2(0, 6) * offsetPercent) * IceCore.Resolution.Scale, Color * 0.4f,
                    0, quadfont.MeasureString(">") / 2, IceCore.Resolution.Scale * scale, SpriteEffects.None, 0);

                // Right
                IceCore.ScreenManager.SpriteBatch.DrawString(quadfont, "<", Position + new Vector2(Size * 0.8f, 0) * IceCore.Resolution.Scale, Color,
                    0, quadfont.MeasureString("<") / 2, IceCore.Resolution.Scale * scale, SpriteEffects.None, 0);
                IceCore.ScreenManager.SpriteBatch.DrawString(quadfont, "<", Position + (new Vector2(Size * 0.8f, 0) + new Vector2(0, 6) * offsetPercent) * IceCore.Resolution.Scale, Color * 0.4f,
                    0, quadfont.MeasureString("<") / 2, IceCore.Resolution.Scale * scale, SpriteEffects.None, 0);

            }
        }

        private BoundingBox GetBoundingBox()
        {
            float scale = GetScale();
            // BoundingScale resizes only the touch area; 1.5 makes it 50% wider and taller than
            // the unhighlighted image.
            var halfSize = texture.Size() / 2 * IceCore.Resolution.Scale * scale * BoundingScale;
            return new BoundingBox(new Vector3(Position - halfSize, 0), new Vector3(Position + halfSize, 0));
        }

        public override void Exit()
        {
            // Only Clicked subscribers are dropped; Pressed and SideClicked stay.
            Clicked = null;
        }

        /// <summary>
        /// Returns the image size at defaultScale, without Resolution.Scale, the highlight growth
        /// or BoundingScale.
        /// </summary>
        public Vector2 GetScaledSize()
        {
            var size = texture.Size();
            float defaultScale = GetScale();
            return size * defaultScale;
        }
    }
}
