/*
 * Last touch-help page: two headline-and-detail pairs state the win and loss conditions, and a GOT
 * IT! button ends the help sequence. Instead of opening another page, the button invokes
 * HelpData.Finished, so the code that started the sequence decides where to go next. ScreenMain's
 * callback, for example, returns to a fresh ScreenMain. The back key and Exit behave as on the
 * earlier pages.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace Ice
{
    public class ScreenHelpTouch4 : Screen
    {
        // Fields, Properties
        // Fields/Touch
        private Button next;
        private Button text1;
        private Button text2;
        private Button text3;
        private Button text4;

        //Properties
        public ScreenHelpData HelpData { get; set; }

        /// <summary>
        /// Each detail line sits 0.11 below its headline (0.2 to 0.31, and 0.48 to 0.59). In this
        /// layout the headlines are size 80 and the details size 50.
        /// </summary>
        private void InitializeTiny()
        {
            // Fields/Touch
            text1 = new Button()
            {
                Text = "YOU WIN",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.2f),
                Font = "fonts/quadfont",
                Size = 80f,
                Color = Color.Orange
            };
            text2 = new Button()
            {
                Text = "WHEN YOU CAPTURE ALL THE BASES!",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.31f),
                Font = "fonts/quadfont",
                Size = 50f,
                Color = Color.WhiteSmoke
            };
            text3 = new Button()
            {
                Text = "YOU LOSE",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.48f),
                Font = "fonts/quadfont",
                Size = 80f,
                Color = Color.Orange
            };
            text4 = new Button()
            {
                Text = "WHEN YOU LOSE THEM ALL!",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.59f),
                Font = "fonts/quadfont",
                Size = 50f,
                Color = Color.WhiteSmoke
            };

            // Fields/Touch
            next = new Button()
            {
                Text = "GOT IT!",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.85f),
                Font = "fonts/quadfont",
                Size = 100f,
                Color = Color.YellowGreen
            };
        }
        /// <summary>
        /// The tablet layout keeps every position and reduces the sizes: headlines 80 to 60,
        /// details 50 to 40, and the button 100 to 80.
        /// </summary>
        private void InitializeTablet()
        {
            // Fields/Touch
            text1 = new Button()
            {
                Text = "YOU WIN",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.2f),
                Font = "fonts/quadfont",
                Size = 60f,
                Color = Color.Orange
            };
            text2 = new Button()
            {
                Text = "WHEN YOU CAPTURE ALL THE BASES!",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.31f),
                Font = "fonts/quadfont",
                Size = 40f,
                Color = Color.WhiteSmoke
            };
            text3 = new Button()
            {
                Text = "YOU LOSE",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.48f),
                Font = "fonts/quadfont",
                Size = 60f,
                Color = Color.Orange
            };
            text4 = new Button()
            {
                Text = "WHEN YOU LOSE THEM ALL!",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.59f),
                Font = "fonts/quadfont",
                Size = 40f,
                Color = Color.WhiteSmoke
            };

            // Fields/Touch
            next = new Button()
            {
                Text = "GOT IT!",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.85f),
                Font = "fonts/quadfont",
                Size = 80f,
                Color = Color.YellowGreen
            };
        }
        public override void Initialize()
        {
            // Tiny mode takes precedence over tablet mode when both are reported.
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
                // Finished is optional. When it is null the click does nothing, and the player
                // stays on this page until the back key is used.
                if (HelpData.Finished != null)
                {
                    // When Finished changes screen, ScreenManager stops and exits this page and
                    // clears its HelpData. The handler touches nothing after this call.
                    HelpData.Finished();
                }
            };

            // Elements
            AddElement(text1);
            AddElement(text2);
            AddElement(text3);
            AddElement(text4);
            AddElement(next);

            // GOT IT! is the only registered widget. The four text lines are elements only.
            RegisterButton(next);

            // Base
            base.Initialize();
        }
        protected override void OnBackKey()
        {
            // Same optional back callback as the earlier pages. It runs before the base back-key
            // handling.
            if (HelpData.Back != null)
            {
                HelpData.Back();
            }

            base.OnBackKey();
        }
        public override void Exit()
        {
            // Releases this page's reference to the shared help data.
            HelpData = null;

            base.Exit();
        }
    }
}
