/*
 * Second touch-help page: a ships image tinted with the caller's team colour sits above a line
 * about tapping to move units, and a NEXT button opens ScreenHelpTouch3 with the same
 * ScreenHelpData. The flow matches the first page: choose a tiny or tablet layout, wire NEXT, add
 * elements, register NEXT, then initialise the base. The back key calls HelpData.Back when it is
 * set, and Exit clears HelpData.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace Ice
{
    public class ScreenHelpTouch2 : Screen
    {
        // Fields, Properties
        // Fields/Touch
        private Button next;
        private ButtonImage text1;
        private Button text3;

        //Properties
        public ScreenHelpData HelpData { get; set; }

        /// <summary>
        /// Reads HelpData.TeamColor, so HelpData has to be set before Initialize. That holds when
        /// the caller assigns it in the object initialiser, because ScreenManager calls Initialize
        /// only afterwards.
        /// </summary>
        private void InitializeTiny()
        {
            // Fields/Touch
            text1 = new ButtonImage()
            {
                Texture = "textures/help_ships",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.25f),
                Size = 600f,
                Color = HelpData.TeamColor
            };

            text3 = new Button()
            {
                Text = "TAP TO MOVE YOUR UNITS",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.65f),
                Font = "fonts/quadfont",
                Size = 70f,
                Color = Color.Orange
            };

            // Fields/Touch
            next = new Button()
            {
                Text = "NEXT",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.85f),
                Font = "fonts/quadfont",
                Size = 100f,
                Color = Color.YellowGreen
            };
        }
        /// <summary>
        /// The tablet layout shrinks the image from 600 to 400 and moves it down from 0.25 to 0.35.
        /// The text and NEXT keep their positions with smaller sizes (60 and 80 instead of 70 and
        /// 100).
        /// </summary>
        private void InitializeTablet()
        {
            // Fields/Touch
            text1 = new ButtonImage()
            {
                Texture = "textures/help_ships",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.35f),
                Size = 400f,
                Color = HelpData.TeamColor
            };

            text3 = new Button()
            {
                Text = "TAP TO MOVE YOUR UNITS",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.65f),
                Font = "fonts/quadfont",
                Size = 60f,
                Color = Color.Orange
            };

            // Fields/Touch
            next = new Button()
            {
                Text = "NEXT",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.85f),
                Font = "fonts/quadfont",
                Size = 80f,
                Color = Color.YellowGreen
            };
        }
        public override void Initialize()
        {
            if (IceCore.Resolution.TinyMode)
            {
                InitializeTiny();
            }
            else if (IceCore.Resolution.TabletMode)
            {
                InitializeTablet();
            }

            // Events
            next.Clicked += () =>
            {
                // The same HelpData moves on. It is captured here, before ChangeScreen exits this
                // page and nulls the field.
                var screen = new ScreenHelpTouch3() { HelpData = HelpData };
                IceCore.ScreenManager.ChangeScreen(screen);
            };

            // Elements
            AddElement(text1);
            AddElement(text3);
            AddElement(next);

            RegisterButton(next);

            // Base
            base.Initialize();
        }
        protected override void OnBackKey()
        {
            // Optional callback. When it changes screen, this page is exited before base.OnBackKey
            // runs.
            if (HelpData.Back != null)
            {
                HelpData.Back();
            }

            base.OnBackKey();
        }
        public override void Exit()
        {
            // Clears only this page's reference to the shared help data.
            HelpData = null;

            base.Exit();
        }
    }
}
