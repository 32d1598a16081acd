// Stand-in for Google Play Services' mobile ads: an ad request, built by its Builder.
using System.Collections.Generic;
using Android.Gms.Ads.Mediation;

namespace Android.Gms.Ads
{
    public class AdRequest : Java.Lang.Object
    {
        readonly List<INetworkExtras> extras;

        AdRequest(List<INetworkExtras> extras)
        {
            this.extras = extras;
        }

        /// <summary>The network extras asked for, as the device reports them beside the ad.</summary>
        public override string ToString()
        {
            return extras.Count == 0 ? "" : " with " + string.Join(" ", extras);
        }

        public class Builder : Java.Lang.Object
        {
            readonly List<INetworkExtras> extras = new List<INetworkExtras>();

            public Builder AddNetworkExtras(INetworkExtras networkExtras)
            {
                extras.Add(networkExtras);
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest(new List<INetworkExtras>(extras));
            }
        }
    }
}
