using System.Collections.Generic;
using Android.Gms.Wallet;
using Android.Gms.Wallet.Fragment;
using Xunit;

namespace AndroidGmsWalletFragment.Tests
{
    public class WalletFragmentTests
    {
        [Fact]
        public void TheFragmentIsReadyOnceInitialisedAndEnabledAndTellsItsListener()
        {
            var fragment = WalletFragment.NewInstance(new WalletFragmentOptions());
            var changes = new List<string>();
            System.EventHandler<WalletFragment.StateChangedEventArgs> listen =
                (sender, e) => changes.Add((sender == fragment) + " " + (e.Fragment == fragment) + " " + e.OldState + "->" + e.NewState);
            fragment.StateChanged += listen;
            Assert.Equal(1, fragment.State);

            fragment.Initialize(new WalletFragmentInitParams());
            fragment.SetEnabled(false);
            fragment.SetEnabled(true);
            fragment.UpdateMaskedWalletRequest(new MaskedWalletRequest());
            fragment.UpdateMaskedWallet(new MaskedWallet());
            Assert.Equal(2, fragment.State);
            Assert.Equal(new[] { "True True 1->2", "True True 2->1", "True True 1->2" }, changes);

            fragment.StateChanged -= listen;
            fragment.SetEnabled(false);
            Assert.Equal(1, fragment.State);
            Assert.Equal(3, changes.Count);
        }
    }
}
