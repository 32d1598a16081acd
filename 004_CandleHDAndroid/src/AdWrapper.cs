/*
 * Builds an interstitial ad for a given unit ID, then starts loading it with a default request;
 * construct first, then call CustomBuild.
 */
using Android.Content;
using Android.Gms.Ads;

namespace CandleHDAndroid {
    public static class AdWrapper {
        public static InterstitialAd ConstructFullPageAdd(Context con ,string UnitID) {
            InterstitialAd ad = new InterstitialAd(con);
            ad.AdUnitId = UnitID;
            return ad;
        }
        public static InterstitialAd CustomBuild(this InterstitialAd ad) {
            AdRequest.Builder adb = new AdRequest.Builder();
            // Loading starts with a request built without any options, and returning the same
            // instance lets the call chain after construction.
            ad.LoadAd(adb.Build());
            return ad;
        }
    }
}
