// Stand-in for Google Play Services' wallet fragment: the options a fragment is made with and the
// parameters it is initialised with. They carry nothing that the binding reads.
namespace Android.Gms.Wallet.Fragment
{
    public class WalletFragmentOptions : Java.Lang.Object
    {
    }

    public class WalletFragmentInitParams : Java.Lang.Object
    {
    }
}
