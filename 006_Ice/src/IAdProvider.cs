/*
 * Contract for an ad source: an availability check and an interstitial call that takes an Action
 * callback.
 */
using System;

namespace Ice
{
	public interface IAdProvider
	{
		bool IsAdAvailable();

		void ShowInterstitialAd(Action callback);
	}
}
