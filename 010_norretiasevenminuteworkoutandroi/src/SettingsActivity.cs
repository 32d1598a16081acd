/*
 * Shows the workout settings and the premium purchase controls. Two sliders and a checkbox write
 * straight into BaseApplication's static settings as they change, and fixed offsets map slider
 * progress to seconds. An in-app billing connection opens on create. Once it connects, it
 * reconciles BaseApplication.HasPremium with existing purchases, fills in and enables the buy
 * button, and refreshes the layout after a purchase. SetupSettings re-reads the shared state and
 * runs again whenever premium status changes. The connection is closed in OnDestroy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Graphics;

using Xamarin.InAppBilling;
using Android.Content;

namespace norretia.sevenminuteworkout.android
{
    [Activity (Label = "Settings")]			
    public class SettingsActivity : Activity
    {
        InAppBillingServiceConnection _serviceConnection;
        Button _buyButton;
        private const string sig = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
        const string ProductId = "norretia.sevenminuteworkout.premium";

        TextView _exerciseDuration;
        TextView _restDuration;
        SeekBar _exerciseSlider;
        SeekBar _restSlider;
        CheckBox _randomize;

        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
            RequestedOrientation = ScreenOrientation.Portrait;

            SetContentView (Resource.Layout.settings);
    
            _buyButton = FindViewById<Button>(Resource.Id.buyButton);
            // The button stays disabled until the inventory query returns the product and its
            // price.
            _buyButton.Enabled = false;

            SetupInApp();

            _exerciseDuration = FindViewById<TextView>(Resource.Id.exerciseDurationTextView);
            _restDuration = FindViewById<TextView>(Resource.Id.restDurationTextView);
            _exerciseSlider = FindViewById<SeekBar>(Resource.Id.exerciseSlider);
            _restSlider = FindViewById<SeekBar>(Resource.Id.restSlider);
            _randomize = FindViewById<CheckBox>(Resource.Id.randomizeCheckBox);

            // This runs before the change handlers are attached, so setting the initial progress
            // and checkbox does not write back to BaseApplication.
            SetupSettings();

            _exerciseSlider.ProgressChanged += delegate(object sender, SeekBar.ProgressChangedEventArgs e) 
                {
                    // Progress 0 maps to 25 seconds, so progress 10 gives 35 seconds.
                    // SetupSettings subtracts the same 25 to place the slider.
                    _exerciseDuration.Text = (e.Progress + 25) + " seconds";
                    BaseApplication.ExerciseDuration = e.Progress + 25;
                };

            _restSlider.ProgressChanged += delegate(object sender, SeekBar.ProgressChangedEventArgs e) 
                {
                    // The rest slider uses an offset of 5, so progress 0 gives 5 seconds.
                    _restDuration.Text = (e.Progress + 5) + " seconds";
                    BaseApplication.RestDuration = e.Progress + 5;
                };

            _randomize.CheckedChange += delegate(object sender, CompoundButton.CheckedChangeEventArgs e) 
                {
                    BaseApplication.RandomizeExerciseOrder = e.IsChecked;
                };
        }
        private void SetupSettings()
        {
            var layout = FindViewById<FrameLayout>(Resource.Id.premiumHostLayout);
            // Both layouts are shown only while HasPremium is false.
            layout.Visibility = !BaseApplication.HasPremium ? ViewStates.Visible : ViewStates.Gone;
            var layout2 = FindViewById<LinearLayout>(Resource.Id.innerControls);
            layout2.Visibility = !BaseApplication.HasPremium ? ViewStates.Visible : ViewStates.Gone;


            // This is the inverse of the offsets in the ProgressChanged handlers.
            _exerciseSlider.Progress = BaseApplication.ExerciseDuration - 25;
            _restSlider.Progress = BaseApplication.RestDuration - 5;
            _randomize.Checked = BaseApplication.RandomizeExerciseOrder;

            _exerciseDuration.Text = BaseApplication.ExerciseDuration + " seconds";
            _restDuration.Text = BaseApplication.RestDuration + " seconds";
        }

        void SetupInApp()
        {
            _serviceConnection = new InAppBillingServiceConnection(this, sig);
            _serviceConnection.OnConnected += async () =>
            {
                // Looks for an owned purchase of the premium product among the account's existing
                // product purchases.
                var purchases = _serviceConnection.BillingHandler.GetPurchases (ItemType.Product);
                var hasPurchased = purchases.FirstOrDefault (x => x.ProductId == ProductId);
                // Restores premium only if it was not already set, so the dialog appears only when
                // the status changes. The layout is refreshed when its button is pressed.
                if(hasPurchased != null && !BaseApplication.HasPremium)
                {
                    BaseApplication.HasPremium = true;

                    new AlertDialog.Builder (this).SetTitle ("Restored").SetMessage ("A previous purchase were found and restored. You can now use the Premium features of the app.").SetPositiveButton ("Perfect, thank you!", (x, y) => SetupSettings()).Show ();
                }
                // Revokes premium when no matching purchase is found and refreshes the layout
                // straight away.
                if(hasPurchased == null && BaseApplication.HasPremium)
                {
                    BaseApplication.HasPremium = false;

                    SetupSettings();
                }


                // Asks only for the premium product. Each product returned sets the button text to
                // include its price and wires the button to start that purchase.
                var products = await _serviceConnection.BillingHandler.QueryInventoryAsync (new List<String> { ProductId }, ItemType.Product);

                foreach (var prod in products)
                {
                    _buyButton.Text = String.Format("Buy Premium ({0})", prod.Price);
                    _buyButton.Enabled = true;
                    _buyButton.Click += delegate (object sender, EventArgs e) 
                    {
                        _serviceConnection.BillingHandler.BuyProduct (prod);
                    };
                }

                // A purchase error shows a toast and leaves the premium state unchanged.
                _serviceConnection.BillingHandler.OnProductPurchasedError += (responseCode, purchase) => 
                {
                    Toast.MakeText(this, "Could not make purchase, please try again later.", ToastLength.Long).Show();
                };

                _serviceConnection.BillingHandler.OnProductPurchaseCompleted += (responseCode, purchase) => 
                {
                    // A completed purchase grants premium and re-runs SetupSettings so the
                    // premium-dependent layouts update.
                    BaseApplication.HasPremium = true;

                    SetupSettings();
                };
            };
            _serviceConnection.Connect();
        }

        protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
        {
            // The purchase flow reports back here. Forwarding the result lets the billing handler
            // raise its completed or error events. It is skipped while no handler exists yet.
            if (_serviceConnection.BillingHandler != null) {
                _serviceConnection.BillingHandler.HandleActivityResult (requestCode, resultCode, data);
            }
        }

        protected override void OnDestroy ()
        {
            if (_serviceConnection != null)
            {
                // Disconnecting releases the billing service connection opened in SetupInApp.
                _serviceConnection.Disconnect();
            }

            base.OnDestroy ();
        }
    }
}
