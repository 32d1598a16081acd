/*
 * Draws an expanding, fading ring in a team's color at Position. The constructor picks growth
 * speed and lifetime from the control mode. Update grows the size linearly and fades it with an
 * ease-out cubic until transparency drops below zero and Remove is set. Draw scales the shared
 * texture to the current size and shrinks it further as the camera zoom grows, through a curve
 * shared by all waves.
 */
using BlueTween;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;

namespace Ice
{
    public class TouchWave
    {
        static Curve scaleCurve;

        public Vector2 Position;
        public bool Remove;
        public Team Team;

        float size;
        float transparency;
        float life;
        float sizeSpeed;
        float targetLife;

        CubicEase ease;

        public TouchWave()
        {
            ease = new CubicEase()
            {
                EasingMode = EasingMode.EaseOut
            };

            // Advanced mode grows to 2400 units in 0.8 seconds; otherwise it reaches twice
            // MoveDistance in one second.
            if (IceCore.Game.ControlMode == ControlMode.Advanced)
            {
                targetLife = 0.8f;
                sizeSpeed = 2400 / targetLife;
            }
            else
            {
                targetLife = 1.0f;
                sizeSpeed = (TeamController.MoveDistance * 2) / targetLife;
            }
        }
        
        static TouchWave()
        {
            scaleCurve = new Curve()
            {
                PreLoop = CurveLoopType.Constant,
                PostLoop = CurveLoopType.Constant
            };

            // With Constant loops, zoom at or below 0.4 draws at full size, zoom at or above 3
            // draws at 5%, and values in between are interpolated.
            scaleCurve.Keys.Add(new CurveKey(0.4f, 1f));
            scaleCurve.Keys.Add(new CurveKey(3.0f, 0.05f));
        }

        public void Update(float dt)
        {
            size += dt * sizeSpeed;
            // Life runs from 0 to 1 over targetLife seconds: with 0.8 s, each 0.1 s adds 0.125.
            life += (1f / targetLife) * dt;

            transparency = 1f - ease.Ease(life);

            if (transparency < 0f)
            {
                Remove = true;
            }
        }

        public void Draw()
        {
            // Nearly invisible waves are skipped before they are removed.
            if (transparency < 0.05f)
            {
                return;
            }

            Texture2D texture = IceCore.Assets.TouchWave;
            // Dividing by the texture width makes size the drawn width in world units: size 1200
            // on a 600-pixel texture gives a scale of 2.
            float scale = size / texture.Width;
            
            IceCore.Game.SpriteBatch4.Draw(
                texture, 
                Position * IceCore.Resolution.Scale, 
                null, 
                Team.Color * transparency * 0.7f, 
                0, 
                texture.Center(), 
                scale *IceCore.Resolution.Scale * scaleCurve.Evaluate(IceCore.Game.Camera.Zoom), 
                SpriteEffects.None, 
                0);
        }
    }
}
