/*
 * Throttles sound effects and shapes them by position relative to the camera. The sounds field is
 * a budget that rises by one for each effect played and drains at five per second in Update. The
 * elapsed field enforces a gap of 0.2 seconds between non-important effects. Important effects
 * skip both limits but are still dropped when their computed volume is too low.
 */
namespace Ice
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;

    public class GameSoundManager
    {
        /// <summary>
        /// A float, so the drain in Update can lower it by fractions between frames.
        /// </summary>
        private float sounds = 0f;
        private int maxSounds = 30;
        private float elapsed;

        /// <summary>
        /// Scales volume by zoom. It rises from 0.1 at zoom 0.1 to 1 at zoom 1 and stays at 1 up to
        /// zoom 2. The Constant loop types hold the end values outside that range.
        /// </summary>
        private static Curve zoomVolumeCurve;

        public GameSoundManager()
        {
        }

        static GameSoundManager()
        {
            zoomVolumeCurve = new Curve()
            {
                PreLoop = CurveLoopType.Constant,
                PostLoop = CurveLoopType.Constant
            };
            zoomVolumeCurve.Keys.Add(new CurveKey(0.1f, 0.1f));
            zoomVolumeCurve.Keys.Add(new CurveKey(1.0f, 1f));
            zoomVolumeCurve.Keys.Add(new CurveKey(2f, 1f));
        }

        public void Update(float dt)
        {
            elapsed += dt;
            sounds -= dt * 5;
            if(sounds < 0)
            {
                sounds = 0;
            }
        }

        public void PlaySound(SoundEffect sound, Vector2 position, float volume, bool important)
        {
            // Returns before any counter changes, so muted calls do not use up the budget.
            if (IceCore.SaveManager.MuteSound)
            {
                return;
            }
            // Example: with sounds at 30, or less than 0.2 s since the last played effect, a
            // non-important effect is skipped.
            if (important || (sounds < maxSounds && elapsed > 0.2f))
            {
                // Division binds before subtraction, so only the camera position is divided by the
                // resolution scale before the offset is taken.
                Vector2 d = position - IceCore.Game.Camera.Position / IceCore.Resolution.Scale;
                // The hearing radius shrinks as zoom grows. Example at zoom 2: m = 400. A sound
                // 200 units to the right gets pan 0.5 and volume lerp(1, 0, 0.5) = 0.5, and the
                // curve at zoom 2 multiplies that by 1.
                float m = 800 / IceCore.Game.Camera.Zoom;

                float pan = d.X / m;
                pan = MathHelper.Clamp(pan, -0.8f, 0.8f);

                float dist = d.Length();
                float pitch = MathHelper.Lerp(0f, -0.2f, dist / m);
                pitch = MathHelper.Clamp(pitch, -0.2f, 0f);

                float vol = MathHelper.Lerp(1f, 0f, dist / m);
                vol = MathHelper.Clamp(vol, 0f, 1f);

                vol *= zoomVolumeCurve.Evaluate(IceCore.Game.Camera.Zoom);

                // Effects at 5% volume or less are not played, and they reset neither the budget
                // nor the gap timer.
                if(vol > 0.05f)
                {
                    elapsed = 0;
                    sounds++;
                    sound.Play(volume * vol, 0f, pan);
                }
            }
        }

    }
}
