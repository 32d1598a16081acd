/*
 * Builds the main menu: a title, START, SETTINGS, HELP, an achievements icon and a back arrow,
 * plus EXIT in the normal layout. Initialize picks one of three layouts from IceCore.Resolution
 * (tiny first, then tablet, then normal), wires each button to its navigation or action, adds the
 * visible widgets and registers the navigable ones. Most navigation replaces the whole screen
 * stack through ChangeScreen. Settings is pushed on top, so the menu stays beneath it. The back
 * arrow and the device back key both finish the Android activity.
 */
using BlueTween;
using Microsoft.Xna.Framework;

namespace Ice
{
    public class ScreenMain : Screen
    {
        // Declarations, Constructor
        // Fields
        private Button logo;
        private Button start;
        private Button help;
        private Button settings;
        private ButtonImage achievements;
        private Button exit;
        private Button mute;
        private Button back;

        /// <summary>
        /// The tiny layout uses the largest sizes (title 240, START 130) and stacks SETTINGS and
        /// HELP under START at heights 0.75 and 0.9.
        /// </summary>
        private void InitializeTiny()
        {
            // SingleHighlightMarkerSpace is set on the title only in the tiny and tablet layouts,
            // not in the normal one.
            logo = new Button()
            {
                Text = "ICE",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.25f),
                Font = "fonts/quadfont",
                Size = 240f,
                Color = Color.DeepSkyBlue,
                SingleHighlightMarkerSpace = true
            };
            start = new Button()
            {
                Text = "START",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.55f),
                Font = "fonts/quadfont",
                Size = 130f,
                Color = Color.YellowGreen
            };
            settings = new Button()
            {
                Text = "SETTINGS",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.75f),
                Font = "fonts/quadfont",
                Size = 55f,
                Color = Color.WhiteSmoke
            };
            help = new Button()
            {
                Text = "HELP",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.9f),
                Font = "fonts/quadfont",
                Size = 55f,
                Color = Color.WhiteSmoke
            };
            achievements = new ButtonImage()
            {
                Texture = "textures/achievements",                
                Position = IceCore.Resolution.Size.Part(0.9f, 0.15f),
                Size = 120f,
                Offset = 10f,
                Color = Color.DeepSkyBlue
            };
            exit = new Button()
            {
                Text = "EXIT",
                Position = IceCore.Resolution.Size.Part(0.6f, 0.8f),
                Font = "fonts/quadfont",
                Size = 50f,
                Color = Color.WhiteSmoke
            };
            // The label names the action a tap will take: UNMUTE while sound is muted, MUTE
            // otherwise. The click handler keeps it in step after each toggle.
            mute = new Button()
            {
                Text = IceCore.SaveManager.MuteSound ? "UNMUTE" : "MUTE",
                Position = IceCore.Resolution.Size.Part(0.9f, 0.08f),
                Font = "fonts/quadfont",
                Size = 60f,
                Color = Color.WhiteSmoke
            };
            back = new Button()
            {
                Text = "<<",
                Position = IceCore.Resolution.Size.Part(0.1f, 0.1f),
                Font = "fonts/quadfont",
                Size = 100f,
                Color = Color.WhiteSmoke
            };
        }
        /// <summary>
        /// The tablet layout keeps the tiny arrangement with smaller sizes. For example, the title
        /// is 200, START is 100 at height 0.6, and the achievements icon is 80 instead of 120.
        /// </summary>
        private void InitializeTablet()
        {
            logo = new Button()
            {
                Text = "ICE",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.25f),
                Font = "fonts/quadfont",
                Size = 200f,
                Color = Color.DeepSkyBlue,
                SingleHighlightMarkerSpace = true
            };
            start = new Button()
            {
                Text = "START",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.6f),
                Font = "fonts/quadfont",
                Size = 100f,
                Color = Color.YellowGreen
            };
            settings = new Button()
            {
                Text = "SETTINGS",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.77f),
                Font = "fonts/quadfont",
                Size = 50f,
                Color = Color.WhiteSmoke
            };
            help = new Button()
            {
                Text = "HELP",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.9f),
                Font = "fonts/quadfont",
                Size = 50f,
                Color = Color.WhiteSmoke
            };
            achievements = new ButtonImage()
            {
                Texture = "textures/achievements",
                Position = IceCore.Resolution.Size.Part(0.9f, 0.15f),
                Size = 80f,
                Offset = 10f,
                Color = Color.DeepSkyBlue
            };
            exit = new Button()
            {
                Text = "EXIT",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.8f),
                Font = "fonts/quadfont",
                Size = 50f,
                Color = Color.WhiteSmoke
            };
            mute = new Button()
            {
                Text = IceCore.SaveManager.MuteSound ? "UNMUTE" : "MUTE",
                Position = IceCore.Resolution.Size.Part(0.9f, 0.08f),
                Font = "fonts/quadfont",
                Size = 30f,
                Color = Color.WhiteSmoke
            };
            back = new Button()
            {
                Text = "<<",
                Position = IceCore.Resolution.Size.Part(0.1f, 0.1f),
                Font = "fonts/quadfont",
                Size = 70f,
                Color = Color.WhiteSmoke
            };
        }
        /// <summary>
        /// The normal layout puts HELP and EXIT on one row at 0.4 and 0.6 across. It moves the
        /// achievements icon to the left side at 0.1 instead of 0.9.
        /// </summary>
        private void InitializeNormal()
        {
            logo = new Button()
            {
                Text = "ICE",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.25f),
                Font = "fonts/quadfont",
                Size = 200f,
                Color = Color.DeepSkyBlue
            };
            start = new Button()
            {
                Text = "START",
                Position = IceCore.Resolution.Size.Part(0.5f, 0.6f),
                Font = "fonts/quadfont",
                Size = 100f,
                Color = Color.YellowGreen
            };
            help = new Button()
            {
                Text = "HELP",
                Position = IceCore.Resolution.Size.Part(0.4f, 0.8f),
                Font = "fonts/quadfont",
                Size = 50f,
                Color = Color.WhiteSmoke
            };            
            achievements = new ButtonImage()
            {
                Texture = "textures/achievements",
                Position = IceCore.Resolution.Size.Part(0.1f, 0.15f),
                Size = 80f,
                Offset = 10f,
                Color = Color.DeepSkyBlue
            };
            exit = new Button()
            {
                Text = "EXIT",
                Position = IceCore.Resolution.Size.Part(0.6f, 0.8f),
                Font = "fonts/quadfont",
                Size = 50f,
                Color = Color.WhiteSmoke
            };
            mute = new Button()
            {                
                Text = IceCore.SaveManager.MuteSound ? "UNMUTE" : "MUTE",
                Position = IceCore.Resolution.Size.Part(0.9f, 0.08f),
                Font = "fonts/quadfont",
                Size = 30f,
                Color = Color.WhiteSmoke
            };
        }
        public override void Initialize()
        {
            // Tiny mode is checked first, so it wins if tablet mode is also reported. Normal is
            // the fallback when neither is reported.
            if (IceCore.Resolution.TinyMode)
            {
                InitializeTiny();
            }
            else if (IceCore.Resolution.TabletMode)
            {
                InitializeTablet();
            }
            else
            {
                InitializeNormal();
            }

            //Events
            logo.Clicked += () =>
            {                
                // Tapping the title replaces the menu with the about screen.
                IceCore.ScreenManager.ChangeScreen(new ScreenAbout());
            };
            settings.Clicked += () =>
            {                
                // Pushed rather than changed. The menu is not exited and stays on the stack, and a
                // later PopScreen of the settings screen calls Start on the menu again.
                IceCore.ScreenManager.PushScreen(new ScreenSettings());
            };
            start.Clicked += () =>
            {
                // A saved recent game sends START to the resume screen. Otherwise the play screen
                // opens directly.
                if (IceCore.SaveManager.HasRecentGame())
                {
                    IceCore.ScreenManager.ChangeScreen(new ScreenRecentGame());
                }
                else
                {
                    IceCore.ScreenManager.ChangeScreen(new ScreenPlay());
                }
            };
            achievements.Clicked += () =>
            {
                // Hands off to the game services manager without touching the screen stack, so the
                // menu remains the current screen.
                IceCore.GameServicesManager.OpenAchievements();
            };
            help.Clicked += () =>
            {
                // Both callbacks build a fresh ScreenMain, so leaving the help pages by the back
                // key or by finishing lands on the menu either way. YellowGreen is the tint the
                // help pages apply through TeamColor.
                var helpData = new ScreenHelpData()
                {
                    TeamColor = Color.YellowGreen,
                    Back = () => IceCore.ScreenManager.ChangeScreen(new ScreenMain()),
                    Finished = () => IceCore.ScreenManager.ChangeScreen(new ScreenMain())
                };

                Screen screen;
                // A connected controller selects the controller help sequence. Otherwise the touch
                // sequence starts. Both receive the same helpData object.
                if (!IceCore.ControllerInput.HasConnectedController)
                {
                    screen = new ScreenHelpTouch() { HelpData = helpData };
                }
                else
                {
                    screen = new ScreenHelpController() { HelpData = helpData };
                }

                IceCore.ScreenManager.ChangeScreen(screen);
            };
            exit.Clicked += () =>
            {
                // Ends the Android activity directly, without going through the screen manager.
                IceCore.AndroidActivity.Finish();
            };
            mute.Clicked += () =>
            {
                // Flips the saved flag first, then relabels the button from the new value. Muting
                // therefore shows UNMUTE, and unmuting shows MUTE.
                IceCore.SaveManager.MuteSound = !IceCore.SaveManager.MuteSound;
                mute.Text = IceCore.SaveManager.MuteSound ? "UNMUTE" : "MUTE";
            };
            // The back arrow reuses OnBackKey, so tapping it finishes the activity just as the
            // device back key does.
            back.Clicked += OnBackKey;

            //Elements
            AddElement(logo);
            AddElement(start);
            AddElement(help);
            AddElement(settings);
            AddElement(achievements);
            AddElement(back);

            //Register
            RegisterButton(start);
            RegisterButton(settings);
            RegisterButton(help);
            RegisterButton(achievements);
            RegisterButton(logo);

            // EXIT is added only in the normal layout. The tiny and tablet layouts create it but
            // never add it.
            if (!IceCore.Resolution.TinyMode && !IceCore.Resolution.TabletMode)
            {
                AddElement(exit);
            }

            //Screen
            base.Initialize();
        }
        protected override void OnBackKey()
        {
            // Finishes the Android activity first, then runs the base back-key handling.
            IceCore.AndroidActivity.Finish();

            base.OnBackKey();
        }
    }
}
