// Stand-in for MonoGame's Android platform: the activity a MonoGame game runs in. XNA itself is the
// real MonoGame.Framework.DesktopGL package, so the game's view is its desktop window (under Xvfb
// here). On Android the game hands the activity its view as a service, and Run returns while the
// view runs the game. A desktop game has no such view, and its Run keeps the thread that calls it,
// here the UI thread from OnCreate, in the game's loop. So the activity shows the game's window as
// its content view, each turn of the game's loop serves the UI thread's queue (the callbacks that
// the game and the stand-ins post there still run, between frames), and the game and the activity
// end together.
using System.Reflection;
using Android.Views;
using StandIn;

namespace Microsoft.Xna.Framework
{
    public class AndroidGameActivity : Android.App.Activity
    {
        Game game;
        bool exited;

        /// <summary>
        /// OnCreate hands on the view its game registered; a desktop game registers none, and its
        /// window takes the view's place.
        /// </summary>
        public override void SetContentView(View view)
        {
            if (view == null && game == null)
            {
                // The game that OnCreate has just made.
                game = (Game)typeof(Game).GetProperty("Instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                view = new GameView(this, game);
                game.Services.AddService(typeof(View), view);
                game.Components.Add(new UiThread(game));
                game.Exiting += (sender, args) =>
                {
                    exited = true;
                    if (!IsFinishing)
                        Finish();
                    // The window closes once Run has returned.
                    Loop.Post(game.Dispose);
                };
            }
            base.SetContentView(view);
        }

        protected override void OnDestroy()
        {
            if (game != null && !exited)
            {
                game.Exit();
                Loop.EndNested();
            }
            base.OnDestroy();
        }

        // As MonoGame's activity does, pausing makes the game inactive and resuming active again,
        // which raises the game's Deactivated and Activated (its OnDeactivated and OnActivated).
        // DesktopGL's window focus sets the same flag, and has no public setter for it: reflection.
        protected override void OnResume()
        {
            base.OnResume();
            SetActive(true);
        }

        protected override void OnPause()
        {
            base.OnPause();
            SetActive(false);
        }

        void SetActive(bool active)
        {
            if (game == null || exited)
                return;
            var platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
            platform.GetType().GetProperty("IsActive").SetValue(platform, active);
        }

        /// <summary>The game's window, as the device shows it on the screen.</summary>
        class GameView : View
        {
            readonly Game game;

            public GameView(Android.Content.Context context, Game game) : base(context)
            {
                this.game = game;
            }

            protected override string DescribeState()
            {
                var size = game.GraphicsDevice == null ? "" : " " + game.GraphicsDevice.PresentationParameters.BackBufferWidth + "x" + game.GraphicsDevice.PresentationParameters.BackBufferHeight;
                return "(window \"" + game.Window.Title + "\"" + size + ")";
            }
        }

        /// <summary>Serves the UI thread's queue once a frame.</summary>
        class UiThread : GameComponent
        {
            public UiThread(Game game) : base(game)
            {
            }

            public override void Update(GameTime gameTime)
            {
                Loop.RunDue();
            }
        }
    }
}
