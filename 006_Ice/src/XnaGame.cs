/*
 * The XNA framework game run by the activity. Construction sets full screen, a hidden mouse and a
 * variable time step. Initialize hands the game to IceCore and hooks device reset to reload
 * content, and Android unhandled exceptions to IceCore. LoadContent loads assets and opens
 * ScreenMain. Update, Draw, activation, deactivation and exit are forwarded to IceCore, with a
 * save on deactivation and on exit.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Microsoft.Xna.Framework;
using System;

namespace Ice
{
    public class XnaGame : Game
    {
        public AndroidActivity AndroidActivity;

        GraphicsDeviceManager graphics;
        bool fullscreen;
        int width;
        int height;

        public XnaGame(AndroidActivity activity)
            : this(new string[0])
        {
            AndroidActivity = activity;
        }

        public XnaGame(string[] args)
        {
            graphics = new GraphicsDeviceManager(this);
            IsMouseVisible = false;
            Content.RootDirectory = "Content";

            Window.Title = "ICE";
            Window.AllowUserResizing = false;

            graphics.IsFullScreen = true;

            // With a variable step, each Update receives the real elapsed time, which Update then
            // caps.
            IsFixedTimeStep = false;
        }

        protected override void Initialize()
        {
            IceCore.Initialize(this);
            GraphicsDevice.DeviceReset += (s, e) => IceCore.LoadContent();
            AndroidEnvironment.UnhandledExceptionRaiser += (s, e) => IceCore.OnUnhandledException();

            base.Initialize();
        }

        protected override void LoadContent()
        {
            IceCore.LoadContent();

            IceCore.ScreenManager.ChangeScreen(new ScreenMain());

            base.LoadContent();
        }

        protected override void UnloadContent()
        {
            base.UnloadContent();
        }

        protected override void Update(GameTime gameTime)
        {
            // Frames longer than 50 ms are clamped, so after a 0.3 s stall the game advances only
            // 0.05 s. IsRunningSlowly is passed as false.
            if (gameTime.ElapsedGameTime.TotalSeconds > 0.05)
            {
                gameTime = new GameTime(gameTime.TotalGameTime, TimeSpan.FromSeconds(0.05), false);
            }
            IceCore.Update(gameTime);

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            IceCore.Draw(gameTime);

            base.Draw(gameTime);
        }

        protected override void OnActivated(object sender, EventArgs args)
        {
            IceCore.OnActivated();

            base.OnActivated(sender, args);
        }

        protected override void OnDeactivated(object sender, EventArgs args)
        {
            IceCore.OnDeactivated();

            if (IceCore.SaveManager != null)
            {
                IceCore.SaveManager.Save();
            }

            base.OnDeactivated(sender, args);
        }

        protected override void OnExiting(object sender, ExitingEventArgs args)
        {
            IceCore.OnExit();

            if (IceCore.SaveManager != null)
            {
                IceCore.SaveManager.Save();
            }

            IceCore.InAppBillingManager.OnExiting();

            base.OnExiting(sender, args);
        }

    }
}
