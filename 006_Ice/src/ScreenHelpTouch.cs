/*
 * Shows the first touch-help page: three centred lines of instruction text and a NEXT button that
 * opens ScreenHelpTouch2. Initialize picks a tiny or tablet layout from IceCore.Resolution, wires
 * the NEXT click, adds every widget as an element and registers NEXT, then lets the base screen
 * initialise. A ScreenHelpData object set by the caller is handed on to each following page and
 * supplies the back-key callback. Exit drops this page's reference to it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace Ice
{
    public class ScreenHelpTouch : Screen
    {
        // Fields, Properties
        // Fields/Touch
        private Button next;
        private Button text1;
        private Button or;
        private Button text3;

        //Properties
        public ScreenHelpData HelpData { get; set; }

        /// <summary>
        /// The tiny layout uses the same positions as the tablet layout but larger font sizes: 80
        /// against 60 for the instruction lines, 50 against 40 for the connector and 100 against 80
        /// for NEXT.
        /// </summary>
        private void InitializeTiny()
        {
            // Fields/Touch
            text1 = new Button()
            {
                Text = "DRAG TO MOVE CAMERA",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.3f),
                Font = "fonts/quadfont",
                Size = 80f,
                Color = Color.Orange
            };
            // The connector line sits at 0.45, half way between the two instruction lines at 0.3
            // and 0.6.
            or = new Button()
            {
                Text = "AND",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.45f),
                Font = "fonts/quadfont",
                Size = 50f,
                Color = Color.WhiteSmoke
            };
            text3 = new Button()
            {
                Text = "PINCH TO ZOOM",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.6f),
                Font = "fonts/quadfont",
                Size = 80f,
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
        private void InitializeTablet()
        {
            // Fields/Touch
            text1 = new Button()
            {
                Text = "DRAG TO MOVE CAMERA",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.3f),
                Font = "fonts/quadfont",
                Size = 60f,
                Color = Color.Orange
            };
            or = new Button()
            {
                Text = "AND",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.45f),
                Font = "fonts/quadfont",
                Size = 40f,
                Color = Color.WhiteSmoke
            };
            text3 = new Button()
            {
                Text = "PINCH TO ZOOM",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.6f),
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
            // Tiny mode is tested first, so a display that reports both tiny and tablet gets the
            // tiny layout.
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
                // HelpData is read here while this page still holds it. ChangeScreen then calls
                // Exit on this page, which nulls the field, but the new page has already taken the
                // reference.
                var screen = new ScreenHelpTouch2() { HelpData = HelpData };
                IceCore.ScreenManager.ChangeScreen(screen);
            };

            // Elements
            AddElement(text1);
            AddElement(or);
            AddElement(text3);
            AddElement(next);

            // Only NEXT is registered. The text lines are added as plain elements.
            RegisterButton(next);

            // Base
            base.Initialize();
        }
        protected override void OnBackKey()
        {
            // Back is optional. The Back set by ScreenMain changes screen, so Exit has already
            // cleared HelpData by the time base.OnBackKey runs.
            if (HelpData.Back != null)
            {
                HelpData.Back();
            }

            base.OnBackKey();
        }
        public override void Exit()
        {
            // Drops only this page's reference. A page that was already handed the object keeps
            // its own.
            HelpData = null;

            base.Exit();
        }
    }
}
