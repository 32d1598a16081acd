// Stand-in for Google Play Services' mobile ads: the ad network that answers the loads. It has an ad
// for each load until the runner's `ads nofill` empties it; from then on a load fails with no fill,
// until `ads fill`.
using StandIn;

namespace Android.Gms.Ads
{
    [Hooks]
    static class AdNetwork
    {
        /// <summary>AdRequest.ERROR_CODE_NO_FILL, the code of a load the network had no ad for.</summary>
        internal const int ErrorCodeNoFill = 3;

        internal static bool Empty;

        static readonly bool command = Device.AddCommand("ads", words =>
        {
            Empty = words.Length > 1 && words[1] == "nofill";
            Device.Report("ad network " + (Empty ? "has no ads: loads fail with no fill" : "fills loads"));
            return null;
        });
    }
}
