/*
 * Draws one square swatch in a colour picker and reports taps to its ButtonSelectColorContainer,
 * which holds the chosen swatch. It fades in over a short random tween and ignores taps until the
 * fade ends. Update hit-tests touches and taps, plays a sound when a touch first lands, and keeps
 * the swatch enlarged while it is touched or is the container's Selected swatch. Unlike the other
 * buttons, it reads no controller input.
 */
using System;
using BlueTween;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace Ice
{
    public class ButtonSelectColor : ScreenElement
    {
        /// <summary>
        /// Must be assigned before Update runs, because Update dereferences it every frame.
        /// </summary>
        public ButtonSelectColorContainer Container;
        /// <summary>
        /// Target width before resolution scaling; 0 draws at texture size.
        /// </summary>
        public float Size;
        public Vector2 Position;
        public Color Color, ColorHighlighted;
        public float Offset;

        private Texture2D texture;
        private bool highlighted;
        private float transparency;
        private float clickFluctuation;
        private bool ready;

        public override void Initialize()
        {
            ColorHighlighted = Color;
            // Replaces any preset Offset: the shadow drops 7 units in tiny mode and 4 otherwise.
            Offset = IceCore.Resolution.TinyMode ? 7 : 4;

            base.Initialize();
        }

        public override void Start()
        {
            this.transparency = 0;
            this.clickFluctuation = 0;
            this.highlighted = false;
            this.ready = false;

            Tween tween = IceCore.TweenManager.CreateTween();
            tween.To(val => transparency = val, 0.0f, 1.0f, TimeSpan.FromSeconds(IceCore.Random.NextFloat(0.2f, 0.4f)), LinearEase.Instance);
            tween.Call(() => { ready = true; });
            tween.Start();

            base.Start();
        }

        public override void LoadContent()
        {
            // Every swatch loads the same texture, and Color gives it its tint in Draw.
            texture = IceCore.Content.Load<Texture2D>("textures/station_square");
        }

        public override void Update(float dt)
        {
            bool lastHighlighted = highlighted;
            highlighted = false;

            // Get the scaled bounding box
            BoundingBox boundingBox = GetBoundingBox();
            foreach (var touch in IceCore.Input.TouchLocations)
            {
                // Only Pressed or Moved touches highlight; a released touch does not.
                if (touch.State == TouchLocationState.Moved || touch.State == TouchLocationState.Pressed)
                {
                    var touchPoint = new BoundingSphere(new Vector3(touch.Position, 0), 1 * IceCore.Resolution.Scale);
                    if (boundingBox.Intersects(touchPoint))
                    {
                        highlighted = true;
                    }
                }
            }

            foreach (var gesture in IceCore.Input.Gestures)
            {
                if (gesture.GestureType == GestureType.Tap)
                {
                    var gesturePoint = new BoundingSphere(new Vector3(gesture.Position, 0), 1 * IceCore.Resolution.Scale);
                    if (ready && boundingBox.Intersects(gesturePoint))
                    {
                        // The container decides the selection, and this swatch follows it through
                        // Container.Selected below.
                        Container.OnColorClicked(this);
                    }
                }
            }

            if (!lastHighlighted && highlighted)
            {
                PlayButtonSound();
            }

            // The selected swatch stays at 1.3x size and full highlight colour until the container
            // picks another swatch, then shrinks back over 0.2 seconds.
            if (highlighted || Container.Selected == this)
            {
                clickFluctuation = 1f;
            }
            else
            {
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

        private float GetScale()
        {
            var size = texture.Size();
            float defaultScale = 1;
            if (this.Size != 0)
            {
                // The scale comes from width only; a 32-pixel-wide texture with Size 48 gives 1.5.
                defaultScale = this.Size / size.X;
            }

            return defaultScale;
        }

        public override void Draw()
        {
            var size = texture.Size();
            float defaultScale = GetScale();

            IceCore.ScreenManager.SpriteBatch.Draw(texture, Position,
                null, Color.Lerp(Color, ColorHighlighted, clickFluctuation) * transparency,
                0, size / 2, IceCore.Resolution.Scale * MathHelper.Lerp(1f, 1.3f, clickFluctuation) * defaultScale, SpriteEffects.None, 0);
            // Shadow copy drawn at 40% alpha, Offset units lower, scaled by Resolution.Scale.
            IceCore.ScreenManager.SpriteBatch.Draw(texture, Position + new Vector2(0, Offset) * IceCore.Resolution.Scale,
                null, Color.Lerp(Color, ColorHighlighted, clickFluctuation) * transparency * 0.4f,
                0, size / 2, IceCore.Resolution.Scale * MathHelper.Lerp(1f, 1.3f, clickFluctuation) * defaultScale, SpriteEffects.None, 0);
        }

        private BoundingBox GetBoundingBox()
        {
            float scale = GetScale();
            var halfSize = texture.Size() / 2 * IceCore.Resolution.Scale * scale;
            return new BoundingBox(new Vector3(Position - halfSize, 0), new Vector3(Position + halfSize, 0));
        }

        /// <summary>
        /// Left empty: this element holds no event handlers, so there is nothing to clear.
        /// </summary>
        public override void Exit()
        {
        }
    }
}
