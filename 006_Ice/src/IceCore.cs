/*
 * A global static hub that holds every shared manager and the current IceGame, plus the entry
 * points the platform game calls. Initialize must run first: it builds the managers, loads the
 * save data, reports the user to Insights and then initializes each manager. LoadContent (re)loads
 * assets, and Update and Draw forward each frame to the managers. The lifecycle hooks save and
 * pause or end the current game. StartGameThreaded swaps in a new IceGame and initializes it on
 * the thread pool.
 */
namespace Ice
{
    using Android.App;
    using Android.Content;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;
    using BlueTween;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using Xamarin;

    public static class IceCore
    {
        // Screen
        public static XnaGame XnaGame;
        public static ContentManager Content;
        public static GraphicsDevice GraphicsDevice;
        public static ResolutionManager Resolution;
        public static InputManager Input;
        public static ControllerInputManager ControllerInput;
        public static ScreenManager ScreenManager;

        // Utility
        public static TweenManager TweenManager;
        public static StripesManager Stripes;
        public static Random Random;
        public static IceGame Game;
        public static AssetList Assets;
        public static MouseRenderer MouseRenderer;
        public static SaveManager SaveManager;
        public static AchievementManager AchievementManager;
        public static AdManager AdManager;
        public static AdManagerAmazon AdManagerAmazon;

        // Android stuff
        public static AndroidActivity AndroidActivity;
        public static InAppBillingManager InAppBillingManager;
        public static GameServicesManager GameServicesManager;

        // Debugging
        public static FpsCounter FpsCounter;

        /// <summary>
        /// Managers are all constructed before any Initialize call, and SaveManager is loaded in
        /// between. That order lets Insights.Identify read the saved user GUID, premium flag and
        /// play count before anything else runs.
        /// </summary>
        public static void Initialize(XnaGame game)
        {
            XnaGame = game;
            Content = game.Content;
            GraphicsDevice = game.GraphicsDevice;
            AndroidActivity = game.AndroidActivity;

            Insights.Initialize("YOUR_INSIGHTS_API_KEY", IceCore.AndroidActivity);

            Random = new Random();
            Assets = new AssetList();
            Resolution = new ResolutionManager();
            TweenManager = new TweenManager();
            Stripes = new StripesManager();
            ScreenManager = new ScreenManager();
            Input = new InputManager();
            ControllerInput = new ControllerInputManager();
            MouseRenderer = new MouseRenderer();
            FpsCounter = new FpsCounter();
            AchievementManager = new AchievementManager();
            AdManagerAmazon = new AdManagerAmazon();
            AdManager = new AdManager();
            InAppBillingManager = new InAppBillingManager();
            GameServicesManager = new GameServicesManager();

            // load save
            IceCore.SaveManager = Ice.SaveManager.Load();

            var user = new Dictionary<string, string> { { "Name", IceCore.SaveManager.UserGUID.ToString() }, { "Premium", IceCore.SaveManager.IsPremium.ToString() }, { "TimesPlayed", IceCore.SaveManager.TimesPlayed.ToString() } };
            Insights.Identify(IceCore.SaveManager.UserGUID.ToString(), user);

            GameServicesManager.Initialize();
            Resolution.Initialize();
            Stripes.Initialize();
            ControllerInput.Initialize();
            ScreenManager.Initialize();
            MouseRenderer.Initialize();
            FpsCounter.Initialize();
            AchievementManager.Intitialize();
            AdManagerAmazon.Initialize();
            AdManager.Initialize();
            // RefreshPremium is subscribed before InAppBillingManager.Initialize, so any purchase
            // change raised during initialization reaches it.
            InAppBillingManager.OnPurchasesChanged += RefreshPremium;
            InAppBillingManager.Initialize();
            StatisticsManager.Upload();
        }

        /// <summary>
        /// Keeps SaveManager.IsPremium in step with the "premium" purchase. The flag is true only
        /// when that purchase exists in the Purchased state. A missing entry leaves purchase null
        /// and clears the flag. The save file is written only when the flag actually changes.
        /// </summary>
        private static void RefreshPremium()
        {
            Xamarin.InAppBilling.Purchase purchase;
            IceCore.InAppBillingManager.Purchases.TryGetValue("premium", out purchase);

            if(purchase != null)
            {
                if(purchase.PurchaseState == Xamarin.InAppBilling.PurchaseState.Purchased)
                {
                    if(!IceCore.SaveManager.IsPremium)
                    {
                        IceCore.SaveManager.IsPremium = true;
                        IceCore.SaveManager.Save();
                    }
                }
                else if(purchase.PurchaseState != Xamarin.InAppBilling.PurchaseState.Purchased)
                {
                    if (IceCore.SaveManager.IsPremium)
                    {
                        IceCore.SaveManager.IsPremium = false;
                        IceCore.SaveManager.Save();
                    }
                }
            }
            else
            {
                if (IceCore.SaveManager.IsPremium)
                {
                    IceCore.SaveManager.IsPremium = false;
                    IceCore.SaveManager.Save();
                }
            }
        }

        /// <summary>
        /// Unloads everything the shared ContentManager has cached before the managers load again,
        /// so a repeat call replaces assets instead of reusing old cached ones.
        /// </summary>
        public static void LoadContent()
        {
            IceCore.Content.Unload();
            IceCore.Assets.LoadContent();
            IceCore.Stripes.LoadContent();
            IceCore.ScreenManager.LoadContent();
            IceCore.MouseRenderer.LoadContent();
            StationRenderer.InitializeVertexBuffer();
        }

        /// <summary>
        /// Saves only a game that has finished initializing. Any exception thrown while saving is
        /// reported to Insights and swallowed, so the handler itself does not throw.
        /// </summary>
        public static void OnUnhandledException()
        {
            try
            {
                if (IceCore.Game != null && IceCore.Game.Initialized)
                {
                    IceCore.Game.SaveGameToRecent();
                    IceCore.SaveManager.Save();
                }
            }
            catch(Exception e)
            {
                Insights.Report(e);
            }
        }

        public static void OnActivated()
        {
            if (IceCore.InAppBillingManager != null)
            {
                IceCore.InAppBillingManager.RefreshPurchases();
            }
        }
        /// <summary>
        /// Ends the game's threads, saves to the recent slot and switches to the pause screen, in
        /// that order, whenever a game exists.
        /// </summary>
        public static void OnDeactivated()
        {
            if (IceCore.Game != null)
            {
                IceCore.Game.EndGameThreads();
                IceCore.Game.SaveGameToRecent();
                IceCore.ScreenManager.ChangeScreen(new ScreenPause());
            }
        }
        /// <summary>
        /// The null check is needed because EndGame dereferences Game unconditionally.
        /// </summary>
        public static void OnExit()
        {
            if (IceCore.Game != null)
            {
                EndGame();
            }
        }

        public static void Update(GameTime gameTime)
        {
            // Seconds as a float for the managers; TweenManager instead takes the raw TimeSpan.
            float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;

            IceCore.TweenManager.Update(gameTime.ElapsedGameTime);
            IceCore.Input.Update(dt);
            IceCore.ControllerInput.Update(dt);
            IceCore.ScreenManager.Update(dt);
            IceCore.AchievementManager.Update(dt);
            IceCore.AdManager.Update(dt);
            IceCore.AdManagerAmazon.Update(dt);
            IceCore.GameServicesManager.Update(dt);

            // PressedIn fires once per key press, so holding F toggles the FPS display only once.
            if (IceCore.Input.GetKeyState(Microsoft.Xna.Framework.Input.Keys.F) == KeyState.PressedIn)
            {
                IceCore.SaveManager.ShowFps = !IceCore.SaveManager.ShowFps;
            }
        }
        public static void Draw(GameTime gameTime)
        {
            float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // The screens draw first, then the stripes, FPS counter and mouse cursor, so the later
            // items appear on top.
            IceCore.GraphicsDevice.Clear(new Color(13, 15, 26));

            IceCore.ScreenManager.Draw();
            IceCore.Stripes.Draw();

            if (IceCore.SaveManager.ShowFps)
            {
                IceCore.FpsCounter.Draw(dt);
            }

            if(IceCore.Input.SupportsMouse)
            {
                IceCore.MouseRenderer.Draw();
            }
        }

        /// <summary>
        /// Logs the new game's settings to Insights, ends any current game and sets IceCore.Game
        /// before queueing the work. Initialize and LoadContent then run on a thread-pool thread,
        /// and the callback runs on that same thread. On success TimesPlayed is incremented and the
        /// callback gets true. On any exception Game is reset to null and the callback gets false.
        /// </summary>
        public static void StartGameThreaded(IceGame game, Action<bool> callback)
        {
            Dictionary<string, string> p = new Dictionary<string,string>();
            p.Add("Difficulty", game.DifficultyMode.ToString());
            p.Add("WorldSize", game.WorldSize.ToString());
            p.Add("ControlMode", game.ControlMode.ToString());
            p.Add("LoadFromRecent", game.LoadFromRecent.ToString());
            p.Add("FirstPlay", game.FirstPlay.ToString());

            Insights.Track("NewGameStarted", p);

            if (IceCore.Game != null)
            {
                EndGame();
            }

            IceCore.Game = game;

            ThreadPool.QueueUserWorkItem((o) =>
            {
                try
                {
                    IceCore.Game.Initialize();
                    IceCore.Game.LoadContent();
                    IceCore.SaveManager.TimesPlayed++;
                    callback(true);
                }
                catch
                {
                    IceCore.Game = null;
                    callback(false);
                }
            });
        }

        /// <summary>
        /// Requires a current game; callers check IceCore.Game for null first.
        /// </summary>
        public static void EndGame()
        {
            IceCore.Game.Exit();
            IceCore.Game = null;
        }
        /// <summary>
        /// Draws and presents a frame directly, outside the normal Draw path. The font scale makes
        /// "ICE" 250 units wide before the resolution scale is applied. For example, a measured
        /// width of 125 gives scale 2. A second copy at 40% opacity sits 15 × scale ×
        /// Resolution.Scale lower.
        /// </summary>
        public static void ShowSplashScreen()
        {
            using (SpriteBatch s = new SpriteBatch(IceCore.GraphicsDevice))
            {
                IceCore.GraphicsDevice.Clear(new Color(13, 15, 26));

                SpriteFont fontIceLogo = IceCore.Content.Load<SpriteFont>("fonts/quadfont");
                Vector2 fontIceLogoSize = fontIceLogo.MeasureString("ICE");
                float scale = 250 / fontIceLogoSize.X;

                s.Begin();
                s.DrawString(fontIceLogo, "ICE", Resolution.Size.Part(0.5f, 0.5f), Color.DeepSkyBlue, 0, fontIceLogoSize / 2, scale * Resolution.Scale, SpriteEffects.None, 0f);
                s.DrawString(fontIceLogo, "ICE", Resolution.Size.Part(0.5f, 0.5f) + new Vector2(0, 15) * scale * Resolution.Scale, Color.DeepSkyBlue * 0.4f, 0, fontIceLogoSize / 2, scale * Resolution.Scale, SpriteEffects.None, 1f);
                s.End();
                IceCore.GraphicsDevice.Present();
            }
        }
    }
}
