/*
 * Third touch-help page, about capturing bases. It overlays an own-station image and an
 * enemy-station image at the same spot, places good and bad marker icons on either side above
 * them, and shows two lines of text plus a NEXT button that leads to ScreenHelpTouch4. Initialize
 * chooses the layout by resolution mode, wires NEXT, adds every widget, registers NEXT and
 * initialises the base. The ScreenHelpData received from the previous page tints the own-station
 * image and provides the back-key callback. Exit clears it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace Ice
{
    public class ScreenHelpTouch3 : Screen
    {        
        // Fields, Properties
        // Fields/Touch
        private Button next;
        private ButtonImage image1;
        private ButtonImage image2;
        private ButtonImage image3;
        private ButtonImage image4;
        private Button text2;
        private Button text3;

        //Properties
        public ScreenHelpData HelpData { get; set; }

        /// <summary>
        /// Reads HelpData.TeamColor, so HelpData must be assigned before Initialize runs.
        /// </summary>
        private void InitializeTiny()
        {
            // Both station images share a centre and size 700, so they overlap exactly. Only
            // image1 takes the team colour, and image2 stays WhiteSmoke.
            image1 = new ButtonImage()
            {
                Texture = "textures/help_station_own",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.22f),
                Size = 700f,
                Color = HelpData.TeamColor
            };
            image2 = new ButtonImage()
            {
                Texture = "textures/help_station_enemy",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.22f),
                Size = 700f,
                Color = Color.WhiteSmoke
            };
            // The good and bad markers mirror each other about the centre, at horizontal fractions
            // 0.35 and 0.65 with the same height fraction. They are tinted YellowGreen and Orange.
            image3 = new ButtonImage()
            {
                Texture = "textures/help_good",
                Position = IceCore.Resolution.Size.Part(0.35f, 0.1f),
                Size = 70f,
                Color = Color.YellowGreen
            };
            image4 = new ButtonImage()
            {
                Texture = "textures/help_bad",
                Position = IceCore.Resolution.Size.Part(0.65f, 0.1f),
                Size = 70f,
                Color = Color.Orange
            };

            // Two lines form one sentence. The first is larger than the second: 70 against 55
            // here, 50 against 40 on tablets.
            text2 = new Button()
            {
                Text = "YOU CAN ONLY CAPTURE",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.5f),
                Font = "fonts/quadfont",
                Size = 70f,
                Color = Color.Orange
            };
            text3 = new Button()
            {
                Text = "CONNECTED BASES",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.65f),
                Font = "fonts/quadfont",
                Size = 55f,
                Color = Color.WhiteSmoke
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
        /// The tablet layout keeps every image size but moves everything lower: stations from 0.22
        /// to 0.3, markers from 0.1 to 0.15, and the text lines from 0.5 and 0.65 to 0.6 and 0.7.
        /// </summary>
        private void InitializeTablet()
        {
            image1 = new ButtonImage()
            {
                Texture = "textures/help_station_own",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.3f),
                Size = 700f,
                Color = HelpData.TeamColor
            };
            image2 = new ButtonImage()
            {
                Texture = "textures/help_station_enemy",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.3f),
                Size = 700f,
                Color = Color.WhiteSmoke
            };
            image3 = new ButtonImage()
            {
                Texture = "textures/help_good",
                Position = IceCore.Resolution.Size.Part(0.35f, 0.15f),
                Size = 70f,
                Color = Color.YellowGreen
            };
            image4 = new ButtonImage()
            {
                Texture = "textures/help_bad",
                Position = IceCore.Resolution.Size.Part(0.65f, 0.15f),
                Size = 70f,
                Color = Color.Orange
            };            

            text2 = new Button()
            {
                Text = "YOU CAN ONLY CAPTURE",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.6f),
                Font = "fonts/quadfont",
                Size = 50f,
                Color = Color.Orange
            };
            text3 = new Button()
            {
                Text = "CONNECTED BASES",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.7f),
                Font = "fonts/quadfont",
                Size = 40f,
                Color = Color.WhiteSmoke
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
            // Tiny mode is checked before tablet mode, so tiny wins when both are reported.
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
                // Hands the same HelpData on before ChangeScreen exits this page and nulls the
                // field.
                var screen = new ScreenHelpTouch4() { HelpData = HelpData };
                IceCore.ScreenManager.ChangeScreen(screen);
            };

            // Elements
            AddElement(next);
            AddElement(image1);
            AddElement(image2);
            AddElement(image3);
            AddElement(image4);
            AddElement(text2);
            AddElement(text3);            

            // Only NEXT is registered. The images and text lines are elements only.
            RegisterButton(next);

            // Base
            base.Initialize();
        }
        protected override void OnBackKey()
        {
            // Optional. The Back set by ScreenMain changes screen, which calls Exit on this page
            // before base.OnBackKey runs.
            if (HelpData.Back != null)
            {
                HelpData.Back();
            }

            base.OnBackKey();
        }
        public override void Exit()
        {
            // Drops this page's reference. Pages already given the object keep theirs.
            HelpData = null;

            base.Exit();
        }
    }
}
