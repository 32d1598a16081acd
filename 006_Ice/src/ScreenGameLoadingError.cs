/*
 * Tells the player the game could not be loaded and returns to the main menu. Initialize picks the
 * tiny or tablet layout, which differ only in text sizes (80 and 100 versus 60 and 80). It then
 * wires the OK button straight to OnBackKey, so pressing OK and pressing back both change to a new
 * ScreenMain. Only the OK button is registered; the message is added as an element only.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Color=Microsoft.Xna.Framework.Color;

namespace Ice
{
    public class ScreenGameLoadingError : Screen
    {
        private Button text;
        private Button ok;

        private void InitializeTiny()
        {
            text = new Button { Text = "COULD NOT LOAD GAME =[", Position = IceCore.Resolution.Size.Part(0.5f, 0.4f), Font = "fonts/quadfont", Size = 80.0f, Color = Color.Orange };
            ok = new Button { Text = "OK", Position = IceCore.Resolution.Size.Part(0.5f, 0.85f), Font = "fonts/quadfont", Size = 100.0f, Color = Color.YellowGreen };
        }

        private void InitializeTablet()
        {
            text = new Button { Text = "COULD NOT LOAD GAME =[", Position = IceCore.Resolution.Size.Part(0.5f, 0.4f), Font = "fonts/quadfont", Size = 60.0f, Color = Color.Orange };
            ok = new Button { Text = "OK", Position = IceCore.Resolution.Size.Part(0.5f, 0.85f), Font = "fonts/quadfont", Size = 80.0f, Color = Color.YellowGreen };
        }

        public override void Initialize()
        {
            if (IceCore.Resolution.TinyMode)
                InitializeTiny();
			else if (IceCore.Resolution.TabletMode)
				InitializeTablet();

            // Subscribing OnBackKey itself keeps the button and the back key on one path.
            ok.Clicked += OnBackKey;

            AddElement(text);
            AddElement(ok);
            RegisterButton(ok);
            base.Initialize();
        }

        protected override void OnBackKey()
        {
            IceCore.ScreenManager.ChangeScreen(new ScreenMain());
            base.OnBackKey();
        }
    }
}
