using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Gms.Ads;
using Android.Media;

namespace TheBlueNilePuzzleAndroid
{
	[Activity (Label = "The Blue Nile Puzzle", Icon="@drawable/ic_launcher", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class MainActivity : Activity
	{
		private ScriptService scriptService;
		private AdView	adView;
		private MediaPlayer swordPlayer;
		private MediaPlayer winnerPlayer;
		private bool soundEffectEnabled;

		protected override void OnCreate (Bundle bundle)
		{
			// Window features must be requested before SetContentView, because Android rejects
			// them once content has been added.
			RequestWindowFeature (WindowFeatures.NoTitle);
			Window.AddFlags (WindowManagerFlags.Fullscreen );

			base.OnCreate (bundle);

			// setting the content view as the layout in layout.xml
			SetContentView (Resource.Layout.Main);

			// setting the web view.
			var webView = FindViewById<WebView> (Resource.Id.webViewPuzzle);

			// Sounds play until the page calls setSoundEffect with "false".
			soundEffectEnabled = true;

			// enabling javascript for the webview. Need this if you are loading an html file
			// with javascript in it for the webview.
			webView.Settings.JavaScriptEnabled = true;

			// creating and setting a shared member that we can use to interact
			// with the webview.
			scriptService = new ScriptService (this,webView);
			// The page reaches these methods through the global "ScriptService", so renaming it
			// breaks the page's calls. It is registered before LoadUrl so the first page load
			// already sees it.
			webView.AddJavascriptInterface (scriptService, "ScriptService");

			// getting a reference to the settings for the web view
			var settings = webView.Settings;

			// need this 
			settings.AllowFileAccessFromFileURLs = true;
			settings.AllowUniversalAccessFromFileURLs = true;
			webView.SoundEffectsEnabled = false;


			webView.LoadUrl ("file:///android_asset/puzzle.html");

			//-------ADMOB--------

			adView = (AdView)FindViewById(Resource.Id.adView);	
		

			// Colours are six hex digits without a '#', passed to AdMob through its network
			// extras.
			Bundle extras = new Bundle();
			extras.PutString("color_bg", "253538");
			extras.PutString("color_link", "009B0E");
			extras.PutString("color_text", "FEC944");
			extras.PutString("color_url", "008000");

			Android.Gms.Ads.Mediation.Admob.AdMobExtras adExtras = new Android.Gms.Ads.Mediation.Admob.AdMobExtras(extras);

			// Create an ad request.
			AdRequest adRequest = new AdRequest.Builder().AddNetworkExtras(adExtras).Build();


			// Start loading the ad in the background.
			adView.LoadAd(adRequest);

			//-------ADMOB--------


			// The metric w'll need. 
			var metric = Resources.DisplayMetrics;
			var screenHeight = metric.HeightPixels;

			// Set the layout size of the webview so it takes up the screen, leaving room for the ad-banner
			var layoutParams = webView.LayoutParameters;
			// HeightPixels is in raw pixels, so a 1920-pixel screen gives the web view 1820,
			// leaving the rest for the banner.
			layoutParams.Height = screenHeight - 100;

		}

		public void SetSoundEffect(bool enableSoundEffect){
			soundEffectEnabled = enableSoundEffect;
		}

		public void PlaySwordEffect(){
			if (soundEffectEnabled) {
				swordPlayer.Start ();
			}
		}

		public void PlayWinnerEffect(){
			if (soundEffectEnabled) {
				winnerPlayer.Start ();
			}
		}
		override protected void OnStart()
		{
			// resume the ad.
			if (adView != null) { adView.Resume(); }

			if (swordPlayer != null) { swordPlayer.Release (); }
			if (winnerPlayer != null) { winnerPlayer.Release (); }
			swordPlayer = MediaPlayer.Create (this, Resource.Raw.sword);
			winnerPlayer = MediaPlayer.Create (this, Resource.Raw.winner);

			// Volume is a 0 to 1 scale for each channel, so 0.07 sets left and right to 7% of
			// full.
			swordPlayer.SetVolume (0.07f, 0.07f);
			winnerPlayer.SetVolume (0.07f, 0.07f);

			base.OnStart();
		}

		override protected void OnResume()
		{
			// resume the ad.
			if (adView != null) { adView.Resume(); }
			base.OnResume();
		}

		override protected void OnPause()
		{
			// pause the ad.
			if (adView != null) { adView.Pause(); }
			base.OnPause();
		}

		override protected void OnDestroy()
		{
			// destroy the ad instance, call before application exit
			if (adView != null) { adView.Destroy(); }
			if (swordPlayer != null) { 
				swordPlayer.Release();
			}

			if (winnerPlayer != null) {
				winnerPlayer.Release ();
			}

			base.OnDestroy();
		}

	}
}
