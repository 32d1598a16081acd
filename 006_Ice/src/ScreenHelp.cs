/*
 * Walks the player through four help pages for mouse and keyboard play: camera movement, moving
 * units, capturing bases, and the win and lose rules. Each page's NEXT button builds the following
 * page with the same ScreenHelpData and switches to it with ChangeScreen; the last page calls
 * HelpData.Finished instead. On every page the back key calls HelpData.Back when it is set, and
 * Exit clears the page's HelpData reference. HelpData must be assigned before Initialize, because
 * pages two and three tint images with TeamColor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Color=Microsoft.Xna.Framework.Color;

namespace Ice
{
    /// <summary>
    /// First page: text only, covering camera keys, right-mouse movement and scroll zoom; none of
    /// its elements are passed to RegisterButton.
    /// </summary>
    public class ScreenHelp : Screen
    {
        public ScreenHelpData HelpData { get; set; }

        public override void Initialize()
        {
            Button title = new Button { Text = "MOVING CAMERA", Position = IceCore.Resolution.Size.Part(0.5f, 0.15f), Font = "fonts/quadfont", Size = 50.0f, Color = Color.WhiteSmoke };
            Button text = new Button { Text = "W, S, A, D", Position = IceCore.Resolution.Size.Part(0.5f, 0.30f), Font = "fonts/quadfont", Size = 50.0f, Color = Color.Orange };
            Button text2 = new Button { Text = "OR", Position = IceCore.Resolution.Size.Part(0.5f, 0.40f), Font = "fonts/quadfont", Size = 30.0f, Color = Color.WhiteSmoke };
            Button text3 = new Button { Text = "RIGHT MOUSE BUTTON", Position = IceCore.Resolution.Size.Part(0.5f, 0.50f), Font = "fonts/quadfont", Size = 50.0f, Color = Color.Orange };
            Button text4 = new Button { Text = "SCROLL TO ZOOM", Position = IceCore.Resolution.Size.Part(0.5f, 0.65f), Font = "fonts/quadfont", Size = 50.0f, Color = Color.Orange };
            Button next = new Button { Text = "NEXT", Position = IceCore.Resolution.Size.Part(0.5f, 0.85f), Font = "fonts/quadfont", Size = 80.0f, Color = Color.YellowGreen };
            // The next page gets HelpData before ChangeScreen runs, so it holds its own reference
            // even after this page's Exit sets HelpData to null.
            next.Clicked += () =>
            {
                ScreenHelp2 screen = new ScreenHelp2 { HelpData = HelpData };
                IceCore.ScreenManager.ChangeScreen(screen);
            };
            AddElement(title);
            AddElement(text);
            AddElement(text2);
            AddElement(text3);
            AddElement(text4);
            AddElement(next);
            base.Initialize();
        }

        protected override void OnBackKey()
        {
            // Back is optional; when it is null, only base.OnBackKey runs.
            if (HelpData.Back != null)
                HelpData.Back();
            base.OnBackKey();
        }

        public override void Exit()
        {
            // Clears the reference so a page that has exited no longer holds the shared callbacks
            // and colour.
            HelpData = null;
            base.Exit();
        }
    }

    /// <summary>
    /// Second page: the ships picture tinted with the player's TeamColor, above the left-click
    /// instruction.
    /// </summary>
    public class ScreenHelp2 : Screen
    {
        public ScreenHelpData HelpData { get; set; }

        public override void Initialize()
        {
            Button title = new Button { Text = "MOVING UNITS", Position = IceCore.Resolution.Size.Part(0.5f, 0.15f), Font = "fonts/quadfont", Size = 50.0f, Color = Color.WhiteSmoke };

            // TeamColor is read here, so a HelpData that is still null when Initialize runs throws
            // at this line.
            ButtonImage buttonImage = new ButtonImage { Texture = "textures/help_ships", Position = IceCore.Resolution.Size.Part(0.5f, 0.40f), Size = 400.0f, Color = HelpData.TeamColor };
            Button text = new Button { Text = "LEFT CLICK ON TARGET", Position = IceCore.Resolution.Size.Part(0.5f, 0.65f), Font = "fonts/quadfont", Size = 50.0f, Color = Color.Orange };
            Button next = new Button { Text = "NEXT", Position = IceCore.Resolution.Size.Part(0.5f, 0.85f), Font = "fonts/quadfont", Size = 80.0f, Color = Color.YellowGreen };
            next.Clicked += () =>
            {
                ScreenHelp3 screen = new ScreenHelp3 { HelpData = HelpData };
                IceCore.ScreenManager.ChangeScreen(screen);
            };
            AddElement(title);
            AddElement(next);
            AddElement(buttonImage);
            AddElement(text);
            base.Initialize();
        }

        public override void Exit()
        {
            HelpData = null;
            base.Exit();
        }

        protected override void OnBackKey()
        {
            if (HelpData.Back != null)
                HelpData.Back();
            base.OnBackKey();
        }
    }

    /// <summary>
    /// Third page: the own and enemy station pictures at the same position and size, with the good
    /// and bad marks at x fractions 0.43 and 0.57, above the two capture conditions.
    /// </summary>
    public class ScreenHelp3 : Screen
    {
        public ScreenHelpData HelpData { get; set; }

        public override void Initialize()
        {
            Button title = new Button { Text = "CAPTURING BASES", Position = IceCore.Resolution.Size.Part(0.5f, 0.15f), Font = "fonts/quadfont", Size = 50.0f, Color = Color.WhiteSmoke };

            // base1 takes TeamColor while base2 stays WhiteSmoke; both share position 0.5, 0.35
            // and size 500, so they overlap exactly.
            ButtonImage base1 = new ButtonImage { Texture = "textures/help_station_own", Position = IceCore.Resolution.Size.Part(0.5f, 0.35f), Size = 500.0f, Color = HelpData.TeamColor };
            ButtonImage base2 = new ButtonImage { Texture = "textures/help_station_enemy", Position = IceCore.Resolution.Size.Part(0.5f, 0.35f), Size = 500.0f, Color = Color.WhiteSmoke };
            ButtonImage cross = new ButtonImage { Texture = "textures/help_good", Position = IceCore.Resolution.Size.Part(0.43f, 0.26f), Size = 40.0f, Color = Color.YellowGreen };
            ButtonImage cross2 = new ButtonImage { Texture = "textures/help_bad", Position = IceCore.Resolution.Size.Part(0.57f, 0.26f), Size = 40.0f, Color = Color.Orange };

            Button text = new Button { Text = "BASE CAN BE CAPTURED WHEN:", Position = IceCore.Resolution.Size.Part(0.5f, 0.6f), Font = "fonts/quadfont", Size = 40.0f, Color = Color.Orange };
            Button text2 = new Button { Text = "IT IS CONNECTED WITH YOUR BASE", Position = IceCore.Resolution.Size.Part(0.5f, 0.67f), Font = "fonts/quadfont", Size = 25.0f, Color = Color.WhiteSmoke };
            Button text3 = new Button { Text = "ITS HEALTH IS 0", Position = IceCore.Resolution.Size.Part(0.5f, 0.72f), Font = "fonts/quadfont", Size = 25.0f, Color = Color.WhiteSmoke };
            Button next = new Button { Text = "NEXT", Position = IceCore.Resolution.Size.Part(0.5f, 0.85f), Font = "fonts/quadfont", Size = 80.0f, Color = Color.YellowGreen };
            // Same hand-off as the earlier pages, passing HelpData on to ScreenHelp4.
            next.Clicked += () =>
            {
                ScreenHelp4 screen = new ScreenHelp4 { HelpData = HelpData };
                IceCore.ScreenManager.ChangeScreen(screen);
            };
            AddElement(title);
            AddElement(next);
            AddElement(base1);
            AddElement(base2);
            AddElement(cross);
            AddElement(cross2);
            AddElement(text);
            AddElement(text2);
            AddElement(text3);
            base.Initialize();
        }

        protected override void OnBackKey()
        {
            if (HelpData.Back != null)
                HelpData.Back();
            base.OnBackKey();
        }

        public override void Exit()
        {
            HelpData = null;
            base.Exit();
        }
    }

    /// <summary>
    /// Last page: states the win and lose rules and ends the sequence through HelpData.Finished
    /// rather than opening another page.
    /// </summary>
    public class ScreenHelp4 : Screen
    {
        public ScreenHelpData HelpData { get; set; }

        public override void Initialize()
        {
            Button title = new Button { Text = "YOU WIN", Position = IceCore.Resolution.Size.Part(0.5f, 0.2f), Font = "fonts/quadfont", Size = 60.0f, Color = Color.Orange };
            Button text = new Button { Text = "WHEN YOU CAPTURE ALL THE BASES!", Position = IceCore.Resolution.Size.Part(0.5f, 0.31f), Font = "fonts/quadfont", Size = 40.0f, Color = Color.WhiteSmoke };

            Button title2 = new Button { Text = "YOU LOSE", Position = IceCore.Resolution.Size.Part(0.5f, 0.48f), Font = "fonts/quadfont", Size = 60.0f, Color = Color.Orange };
            Button text2 = new Button { Text = "WHEN YOU LOSE THEM ALL!", Position = IceCore.Resolution.Size.Part(0.5f, 0.59f), Font = "fonts/quadfont", Size = 40.0f, Color = Color.WhiteSmoke };

            Button next = new Button { Text = "OK, GOT IT!", Position = IceCore.Resolution.Size.Part(0.5f, 0.85f), Font = "fonts/quadfont", Size = 60.0f, Color = Color.YellowGreen };
            next.Clicked += () =>
            {
                // Finished is optional; without it the OK, GOT IT! handler does nothing, and this
                // page never changes screen on its own.
                if (HelpData.Finished != null)
                    HelpData.Finished();
            };
            AddElement(title);
            AddElement(text);
            AddElement(title2);
            AddElement(text2);
            AddElement(next);
            base.Initialize();
        }

        protected override void OnBackKey()
        {
            // Back stays available on the last page too, with the same null check as the earlier
            // pages.
            if (HelpData.Back != null)
                HelpData.Back();
            base.OnBackKey();
        }

        public override void Exit()
        {
            HelpData = null;
            base.Exit();
        }
    }
}
