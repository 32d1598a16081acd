// Stand-in for the Amazon Mobile Ads SDK (com.amazon.device.ads): the SDK types that 001's binding of
// InterstitialAd and Ice use, and that the binding does not hold. Only the members they call.
using System;
using Android.Runtime;

namespace Com.Amazon.Device.Ads
{
    /// <summary>An ad (the interstitial is one).</summary>
    public interface IAd : IJavaObject
    {
    }

    /// <summary>What an ad tells the app as it loads, fails and is dismissed.</summary>
    public interface IAdListener : IJavaObject
    {
        void OnAdLoaded(IAd ad, AdProperties adProperties);

        void OnAdFailedToLoad(IAd ad, AdError error);

        void OnAdDismissed(IAd ad);
    }

    /// <summary>A listener that does nothing; apps override what they need.</summary>
    public class DefaultAdListener : Java.Lang.Object, IAdListener
    {
        public virtual void OnAdLoaded(IAd ad, AdProperties adProperties)
        {
        }

        public virtual void OnAdFailedToLoad(IAd ad, AdError error)
        {
        }

        public virtual void OnAdDismissed(IAd ad)
        {
        }
    }

    /// <summary>The properties of a loaded ad.</summary>
    public class AdProperties : Java.Lang.Object
    {
    }

    /// <summary>Why an ad failed.</summary>
    public class AdError : Java.Lang.Object
    {
    }

    /// <summary>Targeting for an ad request.</summary>
    public class AdTargetingOptions : Java.Lang.Object
    {
    }

    /// <summary>The callback of an ad's loader.</summary>
    public interface IAdLoaderCallback : IJavaObject
    {
    }

    /// <summary>The binding's adapter from the listener to events; the binding makes it for an ad.</summary>
    public sealed class IAdListenerImplementor : Java.Lang.Object
    {
        public IAdListenerImplementor(object sender)
        {
        }
    }

    /// <summary>The app's registration with the ad network: its application key.</summary>
    public static class AdRegistration
    {
        internal static string AppKey;

        public static void SetAppKey(string appKey)
        {
            AppKey = appKey;
        }
    }
}
