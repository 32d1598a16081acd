/*
 * Draws a text label that works as a button, turning touch taps and gamepad input into Clicked or
 * SideClicked events. Start fades the label in with a tween, and no input raises an event until
 * that tween finishes. Update runs each frame. It reads controller state only while the parent
 * screen has this element selected, then hit-tests touches and tap gestures against a box around
 * the text. It also drives clickFluctuation, which Draw uses to grow and recolour the text and its
 * faint shadow copy.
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
    public class Button : ScreenElement
    {
        /// <summary>
        /// Raised for an A or X press, for a tap inside the text, or for a left or right input when
        /// SideClicked has no subscriber.
        /// </summary>
        public event Action Clicked;
        /// <summary>
        /// Receives -1 for left and 1 for right, from the D-pad or the left thumbstick.
        /// </summary>
        public event Action<int> SideClicked;

        public string Font;
        public string Text;
        /// <summary>
        /// Target height of the rendered text before resolution scaling; 0 keeps the font's own
        /// height.
        /// </summary>
        public float Size;
        public Vector2 Position;
        public Color Color, ColorHighlighted;
        /// <summary>
        /// Picks between "&gt;text&lt;" and "&gt; text &lt;" when the controller selection marker
        /// is shown.
        /// </summary>
        public bool SingleHighlightMarkerSpace = false;

        /// <summary>
        /// True for a frame only while a controller is connected and the parent screen selects this
        /// button; Draw then wraps the text in markers.
        /// </summary>
        private bool highlightMarker;

        private SpriteFont spriteFont;
        private bool highlighted;
        /// <summary>
        /// Alpha multiplier that the Start tween raises from 0 to 1.
        /// </summary>
        private float transparency;
        /// <summary>
        /// Set to 1 while a touch rests on the button, then decays to 0; Draw lerps scale and
        /// colour with it.
        /// </summary>
        private float clickFluctuation;
        /// <summary>
        /// False until the fade-in tween ends, and every event raise checks it.
        /// </summary>
        private bool ready;

        public override void Initialize()
        {
            // Overwrites any earlier ColorHighlighted, so unless it is assigned after Initialize
            // the highlight changes only size, not colour.
            this.ColorHighlighted = Color;

            base.Initialize();
        }

        public override void Start()
        {
            // Resetting here lets a restarted screen replay the fade and block input again until
            // it ends.
            this.transparency = 0;
            this.clickFluctuation = 0;
            this.highlighted = false;
            this.ready = false;

            Tween tween = IceCore.TweenManager.CreateTween();
            // Fades transparency from 0 to 1 over a random 0.2 to 0.4 seconds, so buttons on one
            // screen finish at slightly different times.
            tween.To(val => transparency = val, 0.0f, 1.0f, TimeSpan.FromSeconds(IceCore.Random.NextFloat(0.2f, 0.4f)), LinearEase.Instance);
            // Queued after the fade, so input is accepted only once the button is fully visible.
            tween.Call(() => { ready = true; });
            tween.Start();

            base.Start();
        }

        public override void LoadContent()
        {
            spriteFont = IceCore.Content.Load<SpriteFont>(Font);
        }

        public override void Update(float dt)
        {
            // Kept so that the sound plays only on the frame when highlighting starts.
            bool lastHighlighted = highlighted;
            highlighted = false;
            highlightMarker = false;

            // Controller input counts only for the element the parent screen has selected; with no
            // parent screen it is ignored.
            if (IceCore.ControllerInput.HasConnectedController && ParentScreen != null && ParentScreen.SelectedElement == this)
            {
                highlightMarker = true;

                foreach (var gamePadStatePair in IceCore.ControllerInput.ConnectedControllers)
                {
                    const float controllerDeadzone = 0.5f;

                    // Edge test: fires on the frame A or X goes from released to pressed, not
                    // while it is held. Every connected pad is checked, so two pads pressing in
                    // the same frame raise Clicked twice.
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
                        if (ready)
                        {
                            // With no SideClicked subscriber, a sideways press falls back to
                            // Clicked, so plain buttons also react to left and right.
                            if (SideClicked != null)
                            {
                                SideClicked(-1);
                            }
                            else if (Clicked != null)
                            {
                                Clicked();
                            }
                        }
                    }
                    if (gamePadStatePair.Current.DPad.Right == ButtonState.Pressed && gamePadStatePair.Last.DPad.Right == ButtonState.Released)
                    {
                        if (ready)
                        {
                            if (SideClicked != null)
                            {
                                SideClicked(1);
                            }
                            else if (Clicked != null)
                            {
                                Clicked();
                            }
                        }
                    }
                    // The stick is read only when it points more sideways than vertically, so
                    // vertical pushes never cause side clicks.
                    if (Math.Abs(gamePadStatePair.Current.ThumbSticks.Left.X) > Math.Abs(gamePadStatePair.Current.ThumbSticks.Left.Y))
                    {
                        // Fires once as X crosses 0.5 from below. For example, Last 0.3 and
                        // Current 0.7 raises SideClicked(1), while holding 0.7 on the next frame
                        // does not.
                        if (gamePadStatePair.Current.ThumbSticks.Left.X > controllerDeadzone && gamePadStatePair.Last.ThumbSticks.Left.X < controllerDeadzone)
                        {
                            if (ready)
                            {
                                if (SideClicked != null)
                                {
                                    SideClicked(1);
                                }
                                else if (Clicked != null)
                                {
                                    Clicked();
                                }
                            }
                        }
                        if (gamePadStatePair.Current.ThumbSticks.Left.X < -controllerDeadzone && gamePadStatePair.Last.ThumbSticks.Left.X > -controllerDeadzone)
                        {
                            if (ready)
                            {
                                if (SideClicked != null)
                                {
                                    SideClicked(-1);
                                }
                                else if (Clicked != null)
                                {
                                    Clicked();
                                }
                            }
                        }
                    }
                }
            }

            // Get the scaled bounding box
            BoundingBox boundingBox = GetBoundingBox();
            foreach (var touch in IceCore.Input.TouchLocations)
            {
                // Each touch becomes a sphere of radius Resolution.Scale at z 0, so it can be
                // tested against the flat box.
                var touchPoint = new BoundingSphere(new Vector3(touch.Position, 0), 1 * IceCore.Resolution.Scale);
                if (boundingBox.Intersects(touchPoint))
                {
                    // Any touch location in the box highlights, whatever its state; this drives
                    // only visuals and sound, not Clicked.
                    highlighted = true;
                }
            }

            foreach (var gesture in IceCore.Input.Gestures)
            {
                // Only tap gestures raise Clicked, so dragging across the button highlights it
                // without activating it.
                if (gesture.GestureType == GestureType.Tap)
                {
                    var gesturePoint = new BoundingSphere(new Vector3(gesture.Position, 0), 1 * IceCore.Resolution.Scale);
                    if (ready && boundingBox.Intersects(gesturePoint) && Clicked != null)
                    {
                        Clicked();
                    }
                }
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
                // Decays from 1 to 0 in 0.2 seconds; at dt 0.05 it steps 1, 0.75, 0.5, 0.25, 0.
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
        /// Returns the scale that makes the measured text height equal Size; Size 48 with a
        /// measured height of 32 gives 1.5. Width is not constrained.
        /// </summary>
        private float GetFontScale(string text)
        {
            var measure = spriteFont.MeasureString(text);
            float defaultScale = 1;
            if (this.Size != 0)
            {
                defaultScale = this.Size / measure.Y;
            }

            return defaultScale;
        }

        public override void Draw()
        {
            // The markers exist only for drawing; GetBoundingBox measures Text without them, so
            // the hit area does not widen.
            var text = Text;
            if (highlightMarker)
            {
                if (SingleHighlightMarkerSpace)
                {
                    text = ">" + text + "<";
                }
                else
                {
                    text = "> " + text + " <";
                }
            }

            var measure = spriteFont.MeasureString(text);

            // Grows the text up to 1.2x as clickFluctuation reaches 1; at 0.5 with a base scale of
            // 1.5 the result is 1.65.
            var scale = GetFontScale(text) * MathHelper.Lerp(1f, 1.2f, clickFluctuation);
            // The shadow offset follows the rendered text height: text 48 units tall gives 0.48,
            // so the shadow sits 6 * 0.48 = 2.88 units lower before resolution scaling.
            var offsetPercent = (measure.Y * scale) / 100f;

            // An origin at half the measured size makes Position the text's centre. Position
            // itself is not resolution-scaled; only the glyph size is.
            IceCore.ScreenManager.SpriteBatch.DrawString(spriteFont, text, Position, Color.Lerp(Color, ColorHighlighted, clickFluctuation) * transparency,
                0, measure / 2, IceCore.Resolution.Scale * scale, SpriteEffects.None, 0);
            // Same text drawn lower at 40% of the main alpha as a drop shadow.
            IceCore.ScreenManager.SpriteBatch.DrawString(spriteFont, text, Position + new Vector2(0, 6) * IceCore.Resolution.Scale * offsetPercent, Color.Lerp(Color, ColorHighlighted, clickFluctuation) * transparency * 0.4f,
                0, measure / 2, IceCore.Resolution.Scale * scale, SpriteEffects.None, 0);
        }

        private BoundingBox GetBoundingBox()
        {
            float scale = GetFontScale(Text);
            // Half-extents match the unhighlighted drawn size: measured text times the
            // Size-derived scale times Resolution.Scale, centred on Position.
            var halfSize = spriteFont.MeasureString(Text) / 2 * IceCore.Resolution.Scale * scale;
            return new BoundingBox(new Vector3(Position - halfSize, 0), new Vector3(Position + halfSize, 0));
        }

        public override void Exit()
        {
            // Only Clicked subscribers are dropped on exit; SideClicked subscriptions stay.
            Clicked = null;
        }
    }
}
