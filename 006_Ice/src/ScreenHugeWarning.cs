/*
 * Builds a warning screen. Its proceed action opens ScreenGame, and its back action or the device
 * back key returns to ScreenPlay. Initialize picks a tiny or normal layout, attaches the two
 * navigation handlers, adds the widgets as elements and then initialises the base screen.
 */
using Android.App;
using BlueTween;
using Microsoft.Xna.Framework;

namespace Ice
{
    public class ScreenHugeWarning : Screen
    {
        // Declarations, Constructor
        // Fields
        private Button text1;
        private Button text2;
        private Button text3;

        private Button proceed;
        private Button back;

        private void InitializeTiny()
        {

        }
        private void InitializeNormal()
        {
            text1 = new Button()
            {
                Text = "WARNING!",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.5f),
                Font = "fonts/quadfont",
                Size = 140f,
                Color = Color.Orange
            };
            text2 = new Button()
            {
                Text = "WARNING!",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.5f),
                Font = "fonts/quadfont",
                Size = 140f,
                Color = Color.Orange
            };
        }
        public override void Initialize()
        {
            // A tiny display takes the tiny layout. Every other mode, tablet included, takes the
            // normal layout.
            if (IceCore.Resolution.TinyMode)
            {
                InitializeTiny();
            }
            else
            {
                InitializeNormal();
            }

            //Events
            proceed.Clicked += () =>
            {
                // ChangeScreen stops and exits every stacked screen and clears the stack, so the
                // game starts with nothing beneath it.
                IceCore.ScreenManager.ChangeScreen(new ScreenGame());
            };
            back.Clicked += () =>
            {
                IceCore.ScreenManager.ChangeScreen(new ScreenPlay());
            };

            //Elements
            AddElement(text1);
            AddElement(text2);
            AddElement(text3);
            AddElement(proceed);
            AddElement(back);

            //Screen
            base.Initialize();
        }
        protected override void OnBackKey()
        {
            // Replaces the whole stack with a new ScreenPlay before the base back-key handling
            // runs.
            IceCore.ScreenManager.ChangeScreen(new ScreenPlay());
            
            base.OnBackKey();
        }
    }
}
