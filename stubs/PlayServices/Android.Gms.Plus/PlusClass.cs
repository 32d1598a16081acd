// Stand-in for Google+ in Play Services: its API, which the API client is asked to connect to.
using Android.Gms.Common.Apis;

namespace Android.Gms.Plus
{
    public static class PlusClass
    {
        public static readonly Api Api = new Api("Plus.API");
    }
}
