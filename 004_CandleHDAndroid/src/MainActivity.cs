/*
 * Shows an interstitial ad built through AdWrapper and plays a raw video resource in a VideoView.
 * A button switches between two raw videos, pathBrenne on repeat and pathSlukke once. Looping is
 * set in the prepared callback: the activity turns it on and VideoLoop turns it off, so the
 * listener registered before a new path is set decides the mode. The brenner flag records which
 * video is current, and OnResume resets to the looping one. CustomAdlistener passes the ad SDK
 * callbacks on as C# events.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Media;
using Android.Net;
using Android.Gms.Ads;

namespace CandleHDAndroid
{
    [Android.App.ActivityAttribute(Label = "Candle HD", MainLauncher = true, Icon = "@drawable/Icon", Theme = "@android:style/Theme.Black.NoTitleBar.Fullscreen")]
    public class MainActivity : Activity, MediaPlayer.IOnPreparedListener 
    {
        private VideoView videoView;
        private string pathBrenne;
        private string pathSlukke;
        private bool brenner = true;
        MediaPlayer.IOnPreparedListener slukkePrepared;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Ad stuff

            // Ad
            InterstitialAd FinalAd = AdWrapper.ConstructFullPageAdd(this,"ca-app-pub-0000000000000000/0000000000");
            CustomAdlistener ad = new CustomAdlistener();
            // The ad is shown only if it reports loaded when the load callback fires.
            ad.AdLoaded += delegate { if(FinalAd.IsLoaded) {FinalAd.Show(); } };
            // After the ad closes, playback restarts on whatever path the VideoView currently
            // holds.
            ad.AdClosed += delegate { Console.WriteLine("closed"); videoView.Start();};
            FinalAd.AdListener = ad;
            // Ad stuff end
            AdWrapper.CustomBuild(FinalAd);

            Console.WriteLine("oncreate");

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.Main);
            // One VideoLoop instance is kept in a field and reused on every switch to pathSlukke.
            slukkePrepared = new VideoLoop();
            // Get our button from the layout resource,
            // and attach an event to it
            videoView = FindViewById<VideoView>(Resource.Id.VideoView);
            Button buttonClickMe = FindViewById<Button>(Resource.Id.ClickMeButton);
			buttonClickMe.Click += delegate {
                Console.WriteLine("prepared");
                if(brenner){

                    // The listener is set before the path so that the new video's prepare callback
                    // turns looping off.
                    videoView.SetOnPreparedListener(slukkePrepared);
                    videoView.SetVideoPath(pathSlukke);
                    videoView.Start();
                    brenner = false;

                }else{
                    videoView.SetOnPreparedListener(this);
                    videoView.SetVideoPath(pathBrenne);
                    videoView.Start();
                    brenner=true;
                }
            };

            // The paths are assigned after the click handler is attached; that works because the
            // handler reads the fields only when clicked.
            videoView.SetOnPreparedListener(this);
            pathBrenne = "android.resource://" + PackageName + "/" +
                Resource.Raw.Loop;
            pathSlukke = "android.resource://" + PackageName + "/" +
                 Resource.Raw.CandleSlukker; 

        }
        protected override void OnResume()
        {
            base.OnResume();
            videoView.SetOnPreparedListener(this);
            // OnResume always reloads pathBrenne with the looping listener, so the flag is reset
            // to match.
            brenner = true;
            // Huh let's fetch it.
            var uri = Android.Net.Uri.Parse(pathBrenne);
            videoView.SetVideoURI(uri);
            videoView.Start();

        }
       
        public void OnPrepared(MediaPlayer mp)
        {
           
            mp.Looping = true;

        }
    }
    // Loop
    public class VideoLoop : Java.Lang.Object, MediaPlayer.IOnPreparedListener
    {
        public void OnPrepared(MediaPlayer mp)
        {
            mp.Looping = false;
        }
    }
}

// Helper class
public class CustomAdlistener: AdListener  {

    // Custom delegates
    public delegate void AdLoadedEvent();
    public delegate void AdClosedEvent();
    public delegate void AdOpenedEvent();

    // delegates are set from activity.
    public event AdLoadedEvent AdLoaded;
    public event AdClosedEvent AdClosed;
    public event AdOpenedEvent AdOpened;

   
    public override  void OnAdLoaded () {
        // An event with no subscribers is null, so each callback raises its event only when the
        // activity has attached a handler.
        if(AdLoaded != null){
            AdLoaded();
        }

        base.OnAdLoaded();
    }
    public override void OnAdClosed () {
        if(AdClosed != null){
            AdClosed();
        }
        base.OnAdClosed();
    }
    public override void OnAdOpened () {
        if(AdOpened != null){
            AdOpened();
        }
        base.OnAdOpened();
    }
   
}
