// Stand-in for Google Play Services' mobile ads: a banner view. Loading it succeeds on the UI
// thread; the device reports the banner and shows it on the screen.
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

        public AdView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string AdUnitId { get; set; }

        public AdSize AdSize { get; set; }

        public void LoadAd(AdRequest request)
        {
            Loop.Post(() =>
            {
                loaded = true;
                Device.Report("ad loaded: " + AdSize + " " + AdUnitId);
            });
        }

        protected override string DescribeState()
        {
            return loaded ? "(ad: " + AdSize + " " + AdUnitId + ")" : null;
        }
    }
}
