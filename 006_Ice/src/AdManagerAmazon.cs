/*
 * Loads and shows an Amazon interstitial ad from the game loop. Initialize ties the ad to the
 * activity and makes this object its listener. Update then starts the first load, and whenever no
 * ad is loaded, loading or showing, it retries after ten seconds. ShowInterstitialAd runs the
 * caller's callback at once when nothing can be shown. Otherwise the callback waits for
 * OnAdDismissed, which flags it for the next Update and queues a fresh load.
 */
using System;

using Microsoft.Xna.Framework;

using Com.Amazon.Device.Ads;
using InterstitialAd = Com.Amazon.Device.Ads.InterstitialAd;

using Android.Gms.Ads;
using Android.Gms.Common;
using Android.Gms.Common.Apis;

namespace Ice
{
    public class AdManagerAmazon : DefaultAdListener
    {
        InterstitialAd interstitialAd;
        Action callback;

        bool loadAd = true;
        bool adLoaded = false;

        float loadElapsed;

        bool callCallback;

        public void Initialize()
        {
            AdRegistration.SetAppKey("YOUR_AMAZON_APP_KEY");
            interstitialAd = new InterstitialAd(IceCore.AndroidActivity);
            interstitialAd.SetListener(this);
        }

        public bool IsAdAvailable()
        {
            return adLoaded;
        }

        public void ShowInterstitialAd(Action callback)
        {
            if (adLoaded && !interstitialAd.IsShowing)
            {
                this.callback = callback;

                bool success = interstitialAd.ShowAd();

                // When ShowAd returns false, the caller continues immediately instead of waiting
                // for a dismissal.
                if (!success)
                {
                    callback();
                }
            }
            else
            {
                callback();
            }
        }

        public void Update(float dt)
        {
            if (loadAd)
            {
                loadElapsed = 0;
                loadAd = false;
                interstitialAd.LoadAd();
            }
            else if (!interstitialAd.IsLoading && !interstitialAd.IsShowing && !adLoaded)
            {
                loadElapsed += dt;

                // With dt around 0.016 s, roughly 600 idle frames pass before the flag is set and
                // the next Update calls LoadAd again.
                if (loadElapsed > 10f)
                {
                    loadAd = true;
                }
            }

            // The callback runs here inside the update loop, not inside the listener method that
            // set the flag.
            if (callCallback && callback != null)
            {
                callCallback = false;
                callback();
            }
        }

        public override void OnAdLoaded(IAd p0, AdProperties p1)
        {
            adLoaded = true;
            base.OnAdLoaded(p0, p1);
        }

        public override void OnAdFailedToLoad(IAd p0, AdError p1)
        {
            adLoaded = false;
            base.OnAdFailedToLoad(p0, p1);
        }

        public override void OnAdDismissed(IAd p0)
        {
            loadAd = true;
            adLoaded = false;
            callCallback = true;
            base.OnAdDismissed(p0);
        }
    }
}
