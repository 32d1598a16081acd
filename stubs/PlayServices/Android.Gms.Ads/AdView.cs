// Stand-in for Google Play Services' mobile ads: a banner view. Loading it succeeds on the UI
// thread, unless the ad network has no ads; the device reports the banner and shows it on the screen.
using Android.Content;
using Android.Util;
using StandIn;

namespace Android.Gms.Ads
{
    public sealed class AdSize : Java.Lang.Object
    {
        public static readonly AdSize Banner = new AdSize("banner 320x50");

        readonly string name;

        AdSize(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class AdView : Android.Views.ViewGroup
    {
        bool loaded;

        public AdView(Context context) : base(context)
        {
        }

        /// <summary>From a layout: ads:adSize="BANNER" and ads:adUnitId.</summary>
        public AdView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            const string ads = "http://schemas.android.com/apk/res-auto";
            AdUnitId = attrs.GetAttributeValue(ads, "adUnitId");
            if (attrs.GetAttributeValue(ads, "adSize") == "BANNER")
                AdSize = AdSize.Banner;
        }

        public string AdUnitId { get; set; }

        public AdSize AdSize { get; set; }

        public void LoadAd(AdRequest request)
        {
            Loop.Post(() =>
            {
                if (AdNetwork.Empty)
                    return;
                loaded = true;
                Device.Report("ad loaded: " + AdSize + " " + AdUnitId + request);
            });
        }

        public void Pause()
        {
        }

        public void Resume()
        {
        }

        /// <summary>The ad goes; a destroyed banner shows nothing.</summary>
        public void Destroy()
        {
            loaded = false;
        }

        protected override string DescribeState()
        {
            return loaded ? "(ad: " + AdSize + " " + AdUnitId + ")" : null;
        }
    }
}
