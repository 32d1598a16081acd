/*
 * Waits 0.2 s with a tween, then shows an interstitial from the first of two ad managers that
 * reports one available, passing Callback on so it runs after the ad. If neither has an ad,
 * Callback runs at once.
 */
using System;
using BlueTween;

namespace Ice
{
	public class ScreenAd : Screen
	{
		public Action Callback;
	
		public ScreenAd(Action callback)
		{
			Callback = callback;
		}
		
		public override void Initialize()
		{
			
			Tween loading = IceCore.TweenManager.CreateTween();
			loading.Wait(TimeSpan.FromSeconds(0.2f));
			loading.Call(delegate
			             {
					if (IceCore.AdManager.IsAdAvailable() == true)
					{
						IceCore.AdManager.ShowInterstitialAd(Callback);
					}
					else if (IceCore.AdManagerAmazon.IsAdAvailable() == true)
					{
						IceCore.AdManagerAmazon.ShowInterstitialAd(Callback);
					}
					else
					{
						Callback();
					}
		             
				});
			loading.Start();
			
			base.Initialize();
		}
	}
}
