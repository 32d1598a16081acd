// Stand-in for Xamarin.InAppBilling (Google Play billing). It answers unpaid: the connection is
// made, the store lists the products asked for, no purchase is on record, and a purchase does not
// go through. Only a test's own call to Store.RecordPurchase may record one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using StandIn;

namespace Xamarin.InAppBilling
{
    public static class ItemType
    {
        public const string Product = "inapp";
        public const string Subscription = "subs";
    }

    public static class PurchaseState
    {
        public const int Purchased = 0;
        public const int Canceled = 1;
        public const int Refunded = 2;
    }

    public class Purchase
    {
        public string ProductId { get; set; }
        public int PurchaseState { get; set; }
    }

    public class Product
    {
        public string ProductId { get; set; }
        public string Price { get; set; }
    }

    public delegate void OnConnectedDelegate();
    public delegate void OnProductPurchasedDelegate(int response, Purchase purchase, string purchaseData, string purchaseSignature);
    public delegate void OnProductPurchaseCompletedDelegate(int response, Purchase purchase);
    public delegate void OnProductPurchasedErrorDelegate(int responseCode, string sku);

    public class InAppBillingServiceConnection
    {
        readonly Activity activity;

        public InAppBillingServiceConnection(Activity activity, string publicKey)
        {
            this.activity = activity;
        }

        public event OnConnectedDelegate OnConnected;

        public bool Connected { get; private set; }

        public InAppBillingHandler BillingHandler { get; private set; }

        /// <summary>Binds to the billing service; it answers on the UI thread, as the service connection does.</summary>
        public void Connect()
        {
            Loop.Post(() =>
            {
                BillingHandler = new InAppBillingHandler(activity);
                Connected = true;
                var handler = OnConnected;
                if (handler != null)
                    handler();
            });
        }

        public void Disconnect()
        {
            Connected = false;
            BillingHandler = null;
        }
    }

    public class InAppBillingHandler
    {
        /// <summary>Play's BILLING_RESPONSE_RESULT_ERROR.</summary>
        const int ResultError = 6;

        internal InAppBillingHandler(Activity activity)
        {
        }

        public event OnProductPurchasedDelegate OnProductPurchased;
        public event OnProductPurchaseCompletedDelegate OnProductPurchaseCompleted;
        public event OnProductPurchasedErrorDelegate OnProductPurchasedError;

        public IList<Purchase> GetPurchases(string itemType)
        {
            return Store.Purchases.Select(sku => new Purchase { ProductId = sku, PurchaseState = PurchaseState.Purchased }).ToList();
        }

        public Task<IList<Product>> QueryInventoryAsync(IList<string> skuList, string itemType)
        {
            return Task.FromResult<IList<Product>>(skuList.Select(sku => new Product { ProductId = sku, Price = Store.Price }).ToList());
        }

        public void BuyProduct(Product product)
        {
            BuyProduct(product.ProductId, ItemType.Product, "");
        }

        /// <summary>The purchase screen opens and the purchase fails: nobody pays on the stand-in.</summary>
        public void BuyProduct(string sku, string itemType, string payload)
        {
            Loop.Post(() =>
            {
                Device.Report("purchase of " + sku + " refused: unpaid");
                var handler = OnProductPurchasedError;
                if (handler != null)
                    handler(ResultError, sku);
            });
        }

        public void HandleActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }
    }
}

namespace StandIn
{
    /// <summary>The stand-in store's record: empty unless a test records a purchase.</summary>
    public static class Store
    {
        internal static readonly List<string> Purchases = new List<string>();

        /// <summary>No price is set: the stand-in sells nothing.</summary>
        internal const string Price = "no price";

        public static void RecordPurchase(string sku)
        {
            Purchases.Add(sku);
        }
    }
}
