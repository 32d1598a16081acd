/*
 * Shows details handed in by the launching Intent (revision, time, author, commit and a link)
 * after a two-second wait, and can also show ads. OnCreate starts loading an interstitial at once.
 * A background thread then sleeps and passes control back to the UI thread. There it fills the
 * text views, hides the progress bar and message, and wires the link button. When the "Ads" extra
 * is "true", it also shows the interstitial if loaded and adds a banner, and MyListener reloads
 * the interstitial whenever it closes.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Android.Util;
using Android.Animation;
using Android.Net;
using HtmlAgilityPack;
using Android.Gms.Ads;
using Android.Graphics;

namespace BarChart
{
	[Activity (Label = "@string/app_name", Icon = "@drawable/icon")]
	public class InfoActivity : Activity
	{
		/// <summary>
		/// Created in OnCreate and shared with MyListener, which reloads it after each close.
		/// </summary>
		public InterstitialAd interstitial;

		/// <summary>
		/// Set on the UI thread from the "Ads" extra, where only the exact string "true" turns ads
		/// on.
		/// </summary>
		public bool EnableAds;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// Set our view from the "Info" layout resource
			SetContentView (Resource.Layout.Info);

			interstitial = new InterstitialAd(this);

			interstitial.AdUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

			MyListener listener = new MyListener(interstitial, this);

			interstitial.AdListener = listener;

			AdRequest request = new AdRequest.Builder().Build();

			// Loading starts before the delay, so the ad has about two seconds to be ready when
			// displayInterstitial checks it.
			interstitial.LoadAd(request);


			new Thread (new ThreadStart (delegate {
				Thread.Sleep (2000);
				// Views may only be touched on the UI thread, so all extras reading and view
				// updates run here.
				RunOnUiThread (delegate {
					string revision = Intent.GetStringExtra("Revision");
					string time = Intent.GetStringExtra("Time");
					string author = Intent.GetStringExtra("Author");
					string link = Intent.GetStringExtra("Link");
					string commit = Intent.GetStringExtra("Commit");
					//Interstitial
					string givenads = Intent.GetStringExtra("Ads");
					// A missing extra gives null, which fails this comparison, so ads stay off.
					if(givenads == "true"){
						EnableAds = true;
					} else{
						EnableAds = false;
					}

					if(EnableAds){
						displayInterstitial();
					}

					TextView rev_head = FindViewById<TextView> (Resource.Id.infoRevisionText);
					rev_head.Text = revision;
					rev_head.Visibility = Android.Views.ViewStates.Visible;

					TextView tim_head = FindViewById<TextView> (Resource.Id.infoTimeText);
					tim_head.Text = time;
					tim_head.Visibility = Android.Views.ViewStates.Visible;

					TextView aut_head = FindViewById<TextView> (Resource.Id.infoAuthorText);
					aut_head.Text = author;
					aut_head.Visibility = Android.Views.ViewStates.Visible;

					TextView com_head = FindViewById<TextView> (Resource.Id.infoCommitText);
					com_head.Text = commit;
					com_head.Visibility = Android.Views.ViewStates.Visible;
					// Get our button from the layout resource,
					// and attach an event to it
					ProgressBar info_main_progressBar = FindViewById <ProgressBar>(Resource.Id.infoMainProgressBar);
					TextView info_message = FindViewById <TextView>(Resource.Id.infoMessageTextView);
					info_main_progressBar.Visibility = Android.Views.ViewStates.Gone;
					info_message.Visibility = Android.Views.ViewStates.Gone;
					Button LinkButton = FindViewById<Button> (Resource.Id.infoLinkButton);

					// The handler captures link and lets whichever app handles ActionView open the
					// parsed URI.
					LinkButton.Click += delegate{
						string url = link;
						Android.Net.Uri uri = Android.Net.Uri.Parse (url);
						Intent it = new Intent(Intent.ActionView, uri);
						StartActivity(it);
					};
					LinkButton.Visibility = Android.Views.ViewStates.Visible;

					//DISPLAY ADS
					if(EnableAds){
						AdView mAdView = new AdView(this);
						mAdView.AdUnitId = "YOUR_BANNER_AD_UNIT_ID";
						mAdView.AdSize = AdSize.Banner;
						
						// The banner is added to the root layout at runtime, so it exists only
						// when ads are enabled.
						RelativeLayout layout = FindViewById<RelativeLayout> (Resource.Id.info_Layout);
						layout.AddView (mAdView);


						AdRequest adRequest = new AdRequest.Builder().Build();
						mAdView.LoadAd(adRequest);
					}
				});

			})).Start ();
		}

		//Interstitial
		public void displayInterstitial()
		{
			//If Interstitial is loaded ads will be displayed
			if (interstitial.IsLoaded) {
				// If loading hasn't finished, nothing is shown and no later retry is scheduled.
				interstitial.Show();
			}
		}

		public class MyListener : AdListener
		{
			private InterstitialAd Inters;

			private InfoActivity WorkActivity;

			//Constructor
			public MyListener(InterstitialAd inters, InfoActivity workActivity)
			{
				this.Inters = inters;
				WorkActivity = workActivity;
			}

			public void displayInterstitial(InterstitialAd interstitial)
			{
				if (interstitial.IsLoaded)
				{
				}
			}

			//Fired when Interstitial is closed
			public override void OnAdClosed()
			{
				//Preload next Interstitial
				AdRequest request = new AdRequest.Builder().Build();
				// Reloading the same InterstitialAd lets a later displayInterstitial call show the
				// new ad.
				Inters.LoadAd(request);
			}
			//Fired when Interstitial is loaded
			public override void OnAdLoaded()
			{
				base.OnAdLoaded();
			}
		}
	}
}
