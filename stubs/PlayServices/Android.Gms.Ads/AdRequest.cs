// Stand-in for Google Play Services' mobile ads: an ad request, built by its Builder.
namespace Android.Gms.Ads
{
    public class AdRequest : Java.Lang.Object
    {
        AdRequest()
        {
        }

        public class Builder : Java.Lang.Object
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
