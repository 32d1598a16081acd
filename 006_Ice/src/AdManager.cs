/*
 * Wraps one Google Mobile Ads interstitial. Initialize creates it with this object as listener and
 * builds a reusable request, Update drives loading from the game loop, and ShowInterstitialAd
 * shows a loaded ad and runs the caller's callback after it closes. When no ad is loaded or one is
 * already showing, the callback runs at once. Listener events only set flags that Update acts on.
 */
using System;
using Android.Gms.Ads;

namespace Ice
{
    public class AdManager : AdListener, IAdProvider
    {
        private InterstitialAd ad;
        private AdRequest adRequest;
        private Action callback;
        private bool showingAd;

        public void Initialize()
        {
            ad = new InterstitialAd(IceCore.AndroidActivity);
            ad.AdListener = this;
            ad.AdUnitId = "ca-app-pub-0000000000000000/0000000000";

            adRequest = new AdRequest.Builder()
                .Build();
        }

        public bool IsAdAvailable()
        {
            return ad.IsLoaded;
        }

        public void ShowInterstitialAd(Action callback)
        {
            // Only one callback is stored; it runs on the first Update after OnAdClosed sets
            // callCallback.
            if (!showingAd && ad.IsLoaded)
            {
                this.callback = callback;
                showingAd = true;
                ad.Show();
            }
            else
            {
                callback();
            }
        }

        private float loadElapsed = 0f;
        private bool loadAd = true;
        private bool callCallback = false;

        public void Update(float dt)
        {
            // A load starts on the first Update and after every failure or close. If the ad is
            // still not loaded after more than 8 seconds of Update time, another load is
            // requested.
            if (loadAd)
            {
                loadElapsed = 0f;
                loadAd = false;
                ad.LoadAd(adRequest);
            }
            else
            {
                if (!ad.IsLoaded)
                {
                    loadElapsed += dt;

                    if (loadElapsed > 8f)
                    {
                        loadAd = true;
                    }
                }
            }

            if (callCallback && callback != null)
            {
                callCallback = false;
                callback();
            }
        }

        public override void OnAdFailedToLoad(int errorCode)
        {
            loadAd = true;
        }

        public override void OnAdClosed()
        {
            loadAd = true;
            showingAd = false;
            callCallback = true;
        }
    }
}
