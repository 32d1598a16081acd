// Stand-in for the Amazon Mobile Ads SDK: the Java class com.amazon.device.ads.InterstitialAd that
// 001's binding reaches through JNI, registered with the Android stand-in. An ad loads (its listener
// hears of it on the UI thread, as the SDK calls back), shows over the app, which pauses, and is
// dismissed at once, which resumes the app; the device reports each step. An ad that is loading or
// showing refuses another load, and only a loaded ad shows.
using Android.Runtime;
using StandIn;

namespace Com.Amazon.Device.Ads
{
    [Hooks]
    static class InterstitialAdClass
    {
        enum State
        {
            ReadyToLoad,
            Loading,
            ReadyToShow,
            Showing,
            Dismissed,
        }

        /// <summary>The Java-side object: its state and its listener.</summary>
        class Ad
        {
            public State State;
            public object Listener;
        }

        static readonly JavaClass Class = new JavaClass("com/amazon/device/ads/InterstitialAd")
            .Constructor("(Landroid/app/Activity;)V", args => new Ad())
            .Method("setListener", "(Lcom/amazon/device/ads/AdListener;)V", (self, args) => ((Ad)self).Listener = args[0])
            .Method("isLoading", "()Z", (self, args) => ((Ad)self).State == State.Loading)
            .Method("isShowing", "()Z", (self, args) => ((Ad)self).State == State.Showing)
            .Method("loadAd", "()Z", (self, args) => Load((Ad)self))
            .Method("showAd", "()Z", (self, args) => Show((Ad)self))
            .Register();

        static IAdListener Listener(Ad ad)
        {
            return ad.Listener == null ? null : JavaClass.Managed<IAdListener>(ad.Listener);
        }

        static bool Load(Ad ad)
        {
            if (ad.State == State.Loading || ad.State == State.Showing)
                return false;
            ad.State = State.Loading;
            Loop.Post(() =>
            {
                ad.State = State.ReadyToShow;
                StandIn.Device.Report("ad loaded: Amazon interstitial " + AdRegistration.AppKey);
                var listener = Listener(ad);
                if (listener != null)
                    listener.OnAdLoaded(JavaClass.Managed<IAd>(ad), new AdProperties());
            });
            return true;
        }

        static bool Show(Ad ad)
        {
            if (ad.State != State.ReadyToShow)
                return false;
            ad.State = State.Showing;
            Loop.Post(() =>
            {
                StandIn.Device.Cover();
                StandIn.Device.Report("ad shown: Amazon interstitial " + AdRegistration.AppKey);
                StandIn.Device.Report("ad dismissed: Amazon interstitial " + AdRegistration.AppKey);
                ad.State = State.Dismissed;
                StandIn.Device.Uncover();
                var listener = Listener(ad);
                if (listener != null)
                    listener.OnAdDismissed(JavaClass.Managed<IAd>(ad));
            });
            return true;
        }
    }
}
