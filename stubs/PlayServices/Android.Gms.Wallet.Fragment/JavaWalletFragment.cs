// Stand-in for Google Play Services' wallet fragment: the Java side of
// com.google.android.gms.wallet.fragment.WalletFragment, which 005's binding reaches through JNI.
// Google Wallet is a payment service and is not rebuilt: the fragment keeps what it is given and
// answers with its state, 1 (uninitialised: no init params yet, or disabled) or 2 (ready:
// initialised and enabled), and calls its listener back on each change of state.
using StandIn;

namespace Android.Gms.Wallet.Fragment
{
    [Hooks]
    sealed class JavaWalletFragment
    {
        const int Uninitialized = 1, Ready = 2;
        const string Name = "com/google/android/gms/wallet/fragment/WalletFragment";
        const string Listener = "com/google/android/gms/wallet/fragment/WalletFragment$OnStateChangedListener";

        static readonly JavaClass ListenerInterface = new JavaClass(Listener).Register();
        static readonly JavaClass Class = new JavaClass(Name)
            .Constructor("()V", args => new JavaWalletFragment(null))
            .StaticMethod("newInstance", "(Lcom/google/android/gms/wallet/fragment/WalletFragmentOptions;)L" + Name + ";",
                args => new JavaWalletFragment((WalletFragmentOptions)args[0]))
            .Method("getState", "()I", (self, args) => ((JavaWalletFragment)self).State)
            .Method("initialize", "(Lcom/google/android/gms/wallet/fragment/WalletFragmentInitParams;)V",
                (self, args) => ((JavaWalletFragment)self).Change(f => f.InitParams = (WalletFragmentInitParams)args[0]))
            .Method("setEnabled", "(Z)V", (self, args) => ((JavaWalletFragment)self).Change(f => f.Enabled = (bool)args[0]))
            .Method("setOnStateChangedListener", "(L" + Listener + ";)V", (self, args) => ((JavaWalletFragment)self).listener = args[0])
            .Method("updateMaskedWallet", "(Lcom/google/android/gms/wallet/MaskedWallet;)V",
                (self, args) => ((JavaWalletFragment)self).MaskedWallet = (MaskedWallet)args[0])
            .Method("updateMaskedWalletRequest", "(Lcom/google/android/gms/wallet/MaskedWalletRequest;)V",
                (self, args) => ((JavaWalletFragment)self).MaskedWalletRequest = (MaskedWalletRequest)args[0])
            .Register();

        object listener;
        internal readonly WalletFragmentOptions Options;
        internal WalletFragmentInitParams InitParams;
        internal bool Enabled = true;
        internal MaskedWallet MaskedWallet;
        internal MaskedWalletRequest MaskedWalletRequest;

        JavaWalletFragment(WalletFragmentOptions options)
        {
            Options = options;
        }

        int State
        {
            get { return InitParams != null && Enabled ? Ready : Uninitialized; }
        }

        object Change(System.Action<JavaWalletFragment> change)
        {
            int old = State;
            change(this);
            if (State != old && listener != null)
                JavaClass.Call(listener, "onStateChanged", "(L" + Name + ";IILandroid/os/Bundle;)V", this, old, State, null);
            return null;
        }
    }
}
