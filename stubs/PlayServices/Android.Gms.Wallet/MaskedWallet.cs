// Stand-in for Google Play Services' wallet: the masked wallet (the buyer's chosen payment details,
// masked) and the request for one, which the wallet fragment is given. Google Wallet is a payment
// service and is not rebuilt: these carry nothing that the binding reads.
namespace Android.Gms.Wallet
{
    public class MaskedWallet : Java.Lang.Object
    {
    }

    public class MaskedWalletRequest : Java.Lang.Object
    {
    }
}
