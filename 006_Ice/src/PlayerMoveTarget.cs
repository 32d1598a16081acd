/*
 * Draws a spinning, fading marker at a saved playfield position in the player team's colour.
 * Update always turns it; while Alive, Time drives its opacity along a ten-second curve and sets
 * Remove at the end. Once Alive is cleared, it fades out linearly and then sets Remove. MakeSave
 * and LoadSave copy Position, Time and Alive only.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ice
{
    public class PlayerMoveTarget
    {
        const float timeToLive = 10;
        static Curve transparencyCurve;

        public Vector2 Position;
        public float Time;
        public bool Remove;
        public bool Alive;
        float rotation;
        float transparency;

        public PlayerMoveTarget()
        {
            Alive = true;
        }

        static PlayerMoveTarget()
        {
            // Over the life fraction, opacity rises to 1 in the first 5% (0.5 s), holds until 80%
            // (8 s), and falls to 0 by 10 s; the Constant loop types clamp values outside 0 to 1.
            transparencyCurve = new Curve { PostLoop = CurveLoopType.Constant, PreLoop = CurveLoopType.Constant };
            transparencyCurve.Keys.Add(new CurveKey(0.0f, 0.0f));
            transparencyCurve.Keys.Add(new CurveKey(0.05f, 1.0f));
            transparencyCurve.Keys.Add(new CurveKey(0.8f, 1.0f));
            transparencyCurve.Keys.Add(new CurveKey(1.0f, 0.0f));
        }

        public PlayerMoveTargetSave MakeSave()
        {
            var save = new PlayerMoveTargetSave
            {
                Position = Position,
                Time = Time,
                Alive = Alive
            };

            return save;
        }

        public void LoadSave(PlayerMoveTargetSave save)
        {
            // Transparency and rotation are not restored, so opacity stays 0 until the next Update
            // works it out.
            Position = save.Position;
            Time = save.Time;
            Alive = save.Alive;
        }

        public void Update(float dt)
        {
            rotation += dt * MathHelper.Pi * 0.5f;

            if (Alive)
            {
                Time += dt;

                transparency = transparencyCurve.Evaluate(Time / timeToLive);
                if (Time > timeToLive)
                {
                    Remove = true;
                }
            }
            else
            {
                // The fade starts from the current opacity and takes at most 0.7 s, about 42
                // frames at dt = 1/60; if opacity is already 0, the first Update sets Remove.
                transparency -= dt * (1f / 0.7f);
                if (transparency < 0) Remove = true;
            }
        }

        public void Draw()
        {
            var texture = IceCore.Assets.TouchTarget;
            // The marker is drawn 250 units wide before resolution scaling, e.g. a 500-pixel
            // texture gets 0.5.
            var scale = 250f / texture.Width;

            IceCore.Game.SpriteBatch.Draw(texture, Position * IceCore.Resolution.Scale, null, IceCore.Game.PlayerTeam.Color * transparency * 0.8f, rotation, texture.Center(), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);

            IceCore.Game.SpriteBatch.Draw(texture, (Position + new Vector2(0, 6)) * IceCore.Resolution.Scale, null, IceCore.Game.PlayerTeam.Color * transparency * 0.5f, rotation, texture.Center(), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
        }
    }
}
