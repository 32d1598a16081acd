/*
 * Hosts the game as the launcher activity for both the normal and the leanback launcher, locked to
 * sensor landscape and kept to one instance. OnCreate builds the XnaGame, sets the View that the
 * game publishes through its service container as content, and starts its loop. Activity start and
 * stop are forwarded to the game services manager. Activity results go first to the billing
 * handler and then to the game services manager, each in its own try block, so a failure in one is
 * reported and does not stop the other.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

using Android.OS;
using Android.Views;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;

using Xamarin;

namespace Ice
{
    /// <summary>
    /// ConfigurationChanges lists keyboard, orientation and screen-size changes, so Android
    /// delivers them to the running activity instead of recreating it and rebuilding the game.
    /// </summary>
    [IntentFilter(new string[] { "android.intent.action.MAIN" }, Categories = new string[] { "android.intent.category.LEANBACK_LAUNCHER" })]
    [Activity(
        Label = "ICE",
        MainLauncher = true,
        Icon = "@drawable/icon",
        Theme = "@style/Theme.Splash",
        AlwaysRetainTaskState = true,
        LaunchMode = LaunchMode.SingleTop,
        ScreenOrientation = ScreenOrientation.SensorLandscape,
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class AndroidActivity : Microsoft.Xna.Framework.AndroidGameActivity
    {
        Microsoft.Xna.Framework.Game game;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            HideSystemUI();

            game = new XnaGame(this);
            SetContentView((View)game.Services.GetService(typeof(View)));
            game.Run();
        }

        // Immersive flags are reapplied on every focus change, whether focus is gained or lost.
        public override void OnWindowFocusChanged(bool hasFocus)
        {
            HideSystemUI();
            base.OnWindowFocusChanged(hasFocus);
        }

        protected override void OnStart()
        {
            // The call is skipped while IceCore has no GameServicesManager yet.
            if (IceCore.GameServicesManager != null)
            {
                IceCore.GameServicesManager.OnActivated();
            }
            
            base.OnStart();
        }

        protected override void OnStop()
        {
            if (IceCore.GameServicesManager != null)
            {
                IceCore.GameServicesManager.OnDeactivated();
            }
            
            base.OnStop();
        }

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
        {
            try
            {
                IceCore.InAppBillingManager.ServiceConnection.BillingHandler.HandleActivityResult(requestCode, resultCode, data);
            }
            catch (Exception e)
            {
                Insights.Report(e, ReportSeverity.Warning);
            }
                        
            try
            {
                IceCore.GameServicesManager.HandleActivityResult(requestCode, resultCode, data);
            }
            catch (Exception e)
            {
                Insights.Report(e, ReportSeverity.Warning);
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        void HideSystemUI()
        {

            // ImmersiveSticky exists from API level 19, so older systems leave the system UI as it
            // is.
            if ((int)Build.VERSION.SdkInt >= 19)
            {
                View decorView = Window.DecorView;
                // The current flags are read and OR-ed, so visibility bits that are already set
                // are kept.
                int value = (int)decorView.SystemUiVisibility;

                value |= (int)SystemUiFlags.LowProfile;
                value |= (int)SystemUiFlags.Fullscreen;
                value |= (int)SystemUiFlags.HideNavigation;
                value |= (int)SystemUiFlags.ImmersiveSticky;

                decorView.SystemUiVisibility = (StatusBarVisibility)value;
            }
        }
    }
}
