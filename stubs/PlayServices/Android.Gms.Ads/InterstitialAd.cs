// Stand-in for Google Play Services' mobile ads: a full-page ad. Loading succeeds (on the UI
// thread, as the real SDK calls back), or fails with no fill while the ad network has no ads (the
// device reported that once, as it was emptied); showing covers the app, which pauses, and the ad
// is closed at once, which resumes it. The device reports each step.
using Android.Content;
using StandIn;

namespace Android.Gms.Ads
{
    public class InterstitialAd : Java.Lang.Object
    {
        public InterstitialAd(Context context)
        {
        }

        public string AdUnitId { get; set; }

        public AdListener AdListener { get; set; }

        public bool IsLoaded { get; private set; }

        public void LoadAd(AdRequest request)
        {
            Loop.Post(() =>
            {
                if (AdNetwork.Empty)
                {
                    if (AdListener != null)
                        AdListener.OnAdFailedToLoad(AdNetwork.ErrorCodeNoFill);
                    return;
                }
                IsLoaded = true;
                Device.Report("ad loaded: interstitial " + AdUnitId);
                if (AdListener != null)
                    AdListener.OnAdLoaded();
            });
        }

        public void Show()
        {
            if (!IsLoaded)
                return;
            IsLoaded = false;
            Loop.Post(() =>
            {
                Device.Cover();
                Device.Report("ad shown: interstitial " + AdUnitId);
                if (AdListener != null)
                    AdListener.OnAdOpened();
                Device.Report("ad closed: interstitial " + AdUnitId);
                Device.Uncover();
                if (AdListener != null)
                    AdListener.OnAdClosed();
            });
        }
    }
}
