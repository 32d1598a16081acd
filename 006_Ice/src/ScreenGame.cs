/*
 * Runs the active game inside the screen system: Update and Draw forward to IceCore.Game before
 * the base screen's own handling, and the back key replaces this screen with a new ScreenPause.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Ice
{
    public class ScreenGame : Screen
    {
        public override void Initialize()
        {
            base.Initialize();
        }

        public override void Update(float dt)
        {
            IceCore.Game.Update(dt);
            base.Update(dt);
        }

        public override void Draw()
        {
            IceCore.Game.Draw();
            base.Draw();
        }

        protected override void OnBackKey()
        {
            IceCore.ScreenManager.ChangeScreen(new ScreenPause());
            base.OnBackKey();
        }
    }
}
