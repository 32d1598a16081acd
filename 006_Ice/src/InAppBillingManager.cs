/*
 * Wraps a Xamarin.InAppBilling service connection for one-time products. Initialize starts the
 * connection. Once it is connected, a purchase listener is attached and purchases are read, and
 * each later purchase refreshes them again. RefreshPurchases merges the store's list into
 * Purchases and raises OnPurchasesChanged. RefreshInventory fills Inventory with the "premium"
 * product. BuyProduct starts the store flow, whose result reaches the handler through the
 * activity's OnActivityResult.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.OS;

using Xamarin;
using Xamarin.InAppBilling;

namespace Ice
{
    public class InAppBillingManager
    {
        public event Action OnPurchasesChanged;
        
        public InAppBillingServiceConnection ServiceConnection;
        public Dictionary<string, Purchase> Purchases = new Dictionary<string, Purchase>();
        public Dictionary<string, Product> Inventory = new Dictionary<string, Product>();
        
        public void Initialize()
        {
            string publicKey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

            ServiceConnection = new InAppBillingServiceConnection(IceCore.AndroidActivity, publicKey);
            
            ServiceConnection.OnConnected += () =>
            {
                ServiceConnection.BillingHandler.OnProductPurchased += (response, purchase, purchaseData, purchaseSignature) =>
                {
                    RefreshPurchases();
                };
                
                RefreshPurchases();
            };

            ServiceConnection.Connect();
        }
        
        public void RefreshPurchases()
        {
            // Before the connection is up there is nothing to query; the OnConnected handler calls
            // this again once it is.
            if (!ServiceConnection.Connected)
            {
                return;
            }
            
            try
            {
                IList<Purchase> purchases = ServiceConnection.BillingHandler.GetPurchases(ItemType.Product);
                if (purchases != null)
                {
                    foreach (Purchase purchase in purchases)
                    {
                        // Merge rule: an unseen product id is added whatever its state, but an
                        // existing entry is replaced only by a record with PurchaseState 0.
                        // Nothing here removes entries, so a product missing from a later query
                        // stays in the dictionary.
                        if (!Purchases.ContainsKey(purchase.ProductId))
                        {
                            Purchases.Add(purchase.ProductId, purchase);
                        }
                        else
                        {
                            if (purchase.PurchaseState == 0)
                            {
                                Purchases[purchase.ProductId] = purchase;
                            }
                        }
                    }
                }
                
                // Listeners are notified after every query that does not throw, even when nothing
                // changed or the list was null.
                if (OnPurchasesChanged != null)
                {
                    OnPurchasesChanged();
                }
            }
            catch (Exception e)
            {
                Insights.Report(e, ReportSeverity.Warning);
            }
        }

        public void RefreshInventory()
        {
            var query = ServiceConnection.BillingHandler.QueryInventoryAsync(new List<string>() { "premium" }, ItemType.Product);
            
            // The continuation replaces Inventory only when the query yields a list; a null result
            // leaves the previous contents.
            query.ContinueWith(x =>
            {
                IList<Product> products = x.Result; 
                
                if (products != null)
                {
                    Inventory.Clear();
                    
                    foreach (Product p in products)
                    {
                        Inventory.Add(p.ProductId, p);
                    }
                }
            });
        }
        
        public bool BuyProduct(string sku)
        {
            if (ServiceConnection.BillingHandler != null)
            {
                try
                {
                    // Any exception from starting the purchase is swallowed and returned as false.
                    // True only means the flow started, not that the purchase completed.
                    ServiceConnection.BillingHandler.BuyProduct(sku, ItemType.Product, "ice-payload");
                    return true;
                }
                catch
                {
                }
            }
            
            return false;
        }

        public void OnExiting()
        {
            ServiceConnection.Disconnect();
        }
    }

}
