// Stand-in for Google Play Services' mobile ads: extras an ad request hands to an ad network
// (AdMob's: a bundle of settings such as the ad's colours). The banner that loads reports them.
using System.Linq;
using Android.OS;

namespace Android.Gms.Ads.Mediation
{
    public interface INetworkExtras
    {
    }

    namespace Admob
    {
        public sealed class AdMobExtras : Java.Lang.Object, INetworkExtras
        {
            readonly Bundle extras;

            public AdMobExtras(Bundle extras)
            {
                this.extras = extras;
            }

            public override string ToString()
            {
                return string.Join(" ", extras.KeySet().Select(key => key + "=" + extras.GetString(key)));
            }
        }
    }
}
