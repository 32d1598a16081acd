/*
 * Shows a LOADING... label, waits a little over half a second of frame time, then starts
 * IceCore.StartGameThreaded once for Game. The completion callback only stores the result in
 * fields. Update picks it up on a later frame and either invokes Callback on success or changes to
 * ScreenGameLoadingError on failure. Game and Callback must be set before the screen runs, since
 * both are used without a null check.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Color=Microsoft.Xna.Framework.Color;
using Vector2=Microsoft.Xna.Framework.Vector2;

namespace Ice
{
    public class ScreenGameLoading : Screen
    {
        public IceGame Game;
        public System.Action Callback;
        private Button buttonLoading;
        private bool loaded;
        private bool loading;
        private float elapsed;
        private bool success;

        private void InitializeTiny()
        {
            buttonLoading = new Button { Text = "LOADING...", Position = IceCore.Resolution.Size.Part(0.5f, 0.5f), Font = "fonts/quadfont", Size = 100.0f, Color = Color.Orange };
        }

        private void InitializeNormal()
        {
            buttonLoading = new Button { Text = "LOADING...", Position = IceCore.Resolution.Size.Part(0.5f, 0.5f), Font = "fonts/quadfont", Size = 70.0f, Color = Color.Orange };
        }

        public override void Initialize()
        {
            if (IceCore.Resolution.TinyMode)
                InitializeTiny();
            else
                InitializeNormal();

            AddElement(buttonLoading);
            base.Initialize();
        }

        public override void Update(float dt)
        {
            elapsed += dt;
            // The loading flag makes this start only once; at a steady 60 frames per second,
            // elapsed passes 0.5 after roughly 30 frames.
            if (elapsed > 0.5f && !loading)
            {
                loading = true;
                IceCore.StartGameThreaded(Game, success =>
                {
                    // this.success is needed because the lambda parameter has the same name as the
                    // field.
                    this.success = success;
                    loaded = true;
                });
            }
            if (loaded)
            {
                // Cleared first so the result is acted on a single time.
                loaded = false;
                if (success)
                    Callback();
                else
                    IceCore.ScreenManager.ChangeScreen(new ScreenGameLoadingError());
            }
            base.Update(dt);
        }
    }
}
