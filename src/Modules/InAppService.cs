/*
 * Wraps a Google Play in-app billing connection that is bound to one activity at a time. Init
 * opens the connection. Once it reports connected, GetProducts hooks the billing handler's events,
 * consumes every owned "inapp" purchase and queries the inventory, then raises ProductsReceived
 * with a copy of the products. BuyProduct logs analytics and starts a purchase. When the handler
 * reports the purchase complete, it is consumed and ProductPurchased is raised with its data and
 * signature. The activity has to pass its activity results to ActivityResult so the handler can
 * finish a purchase.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;

using LorraTec.Activities;
using LorraTec.Data;
using LorraTec.Extensions;
using LorraTec.Modules.WebService.PostObjects;

using Xamarin.InAppBilling;

namespace LorraTec.Modules
{
    public class InAppService
    {
        /// <summary>
        /// Raised once for each completed purchase, after consumption of that purchase has been
        /// requested.
        /// </summary>
        public event Action<PurchasePost> ProductPurchased;
        public event Action<List<Product>> ProductsReceived;

        /// <summary>
        /// Holds the activity the current connection was built for; Init compares against it to
        /// skip repeat setup.
        /// </summary>
        private ExtendedActivity _currentActivity;
        private InAppBillingServiceConnection _billingConnection;
        /// <summary>
        /// Holds the last inventory result, which stays null until a query returns.
        /// </summary>
        private IList<Product> _products;

        public void Init(ExtendedActivity activity)
        {
            // Calling Init again with the same activity keeps the existing connection and its
            // handlers rather than subscribing a second set.
            if (_currentActivity == activity)
                return;

            _currentActivity = activity;
            _billingConnection = new InAppBillingServiceConnection(_currentActivity, "YOUR_GOOGLE_PLAY_LICENSE_KEY");

            // Products are loaded only from this callback, because the billing handler is checked
            // only after the connection exists.
            _billingConnection.OnConnected += () =>
            {
                System.Console.WriteLine("[InAppService::Init] Billing connected.");
                GetProducts();
            };

            _billingConnection.OnDisconnected += () =>
            {
                System.Console.WriteLine("[InAppService::Init] Billing disconnected.");
                _billingConnection.Dispose();
            };

            _billingConnection.OnInAppBillingError += (errorType, message) =>
            {
                System.Console.WriteLine("[InAppService::Init] Billing error: " + errorType + "  ---  " + message);
            };

            // All three handlers are attached before Connect, so they are in place when the
            // connection reports back.
            _billingConnection.Connect();
        }

        /// <summary>
        /// Because this is async void, callers cannot await it or see its exceptions; results reach
        /// them only through ProductsReceived.
        /// </summary>
        private async void GetProducts()
        {       
            // Without a handler the method returns early, so ProductsReceived is never raised for
            // this connection.
            if (_billingConnection.BillingHandler == null)
            {
                System.Console.WriteLine("[InAppService::GetProducts] Failed to get Billing Handler from Google.");
                return;
            }

            System.Console.WriteLine("[InAppService::GetProducts] Getting products.");

            // These subscriptions run on every connect, because GetProducts is called from the
            // connected callback.
            _billingConnection.BillingHandler.OnGetProductsError += (responseCode, skuDetails) =>
            {
            };

            _billingConnection.BillingHandler.QueryInventoryError += (responseCode, skuDetails) =>
            {
            };

            _billingConnection.BillingHandler.OnInvalidOwnedItemsBundleReturned += (ownedItems) =>
            {
            };

            _billingConnection.BillingHandler.OnUserCanceled += () =>
            {
            };

            _billingConnection.BillingHandler.InAppBillingProcesingError += (message) =>
            {
            };

            _billingConnection.BillingHandler.BuyProductError += (responseCode, sku) =>
            {
                switch (responseCode)
                {
                    case 0:
                        //Success
                        break;
                    case 1:
                        //User pressed back or canceled a dialog
                        break;
                    case 2:
                        //Network connection is down
                        break;
                    case 3:
                        //Billing API version is not supported for the type requested
                        break;
                    case 4:
                        //Requested product is not available for purchase
                        break;
                    case 5:
                        //Invalid arguments provided to the API
                        break;
                    case 6:
                        //Fatal error during the API action
                        break;
                    case 7:
                        //Failure to purchase since item is already owned
                        break;
                    case 8:
                        //Failure to consume since item is not owned
                        break;
                }
            };

            // A finished purchase is routed to BillingHandler_OnProductPurchased, which consumes
            // it and raises ProductPurchased.
            _billingConnection.BillingHandler.OnProductPurchased += BillingHandler_OnProductPurchased;

            // Every owned "inapp" purchase is consumed before the query, so an item still owned
            // from an earlier session can be bought again; these consumptions do not raise
            // ProductPurchased.
            var purchases = _billingConnection.BillingHandler.GetPurchases("inapp");
            if (purchases != null)
            {
                foreach (Purchase purchase in purchases)
                    _billingConnection.BillingHandler.ConsumePurchase(purchase);
            }

            // Only the product ids in AppConstants.IN_APP_PRODUCTS are queried, as "inapp" items.
            _products = await _billingConnection.BillingHandler.QueryInventoryAsync(AppConstants.IN_APP_PRODUCTS, "inapp");

            if (_products == null)
            {
                System.Console.WriteLine("[InAppService::GetProducts] Products = null");
                return;
            }

            // The query returns an IList, but the event carries a List, so the items are copied
            // into a new list.
            var list = new List<Product>();
            foreach (var p in _products)
                list.Add(p);

            ProductsReceived.SafeInvoke(list);
        }

        public void BuyProduct(Product product)
        {
            // With an empty product id, neither the analytics events nor the purchase are sent.
            if (String.IsNullOrEmpty(product.ProductId))
                return;

			var priceParams = new Dictionary<string, string>();
			priceParams.Add("Subscription Push", product.ProductId);
            YandexMetricaPCL.YandexMetrica.Implementation.ReportEvent("Subscription", priceParams);
            Flurry.Analytics.FlurryAgent.LogEvent("User Event", priceParams);

			// The outcome arrives later through OnProductPurchased, once ActivityResult has passed
			// the purchase screen's result to the handler.
			_billingConnection.BillingHandler.BuyProduct(product);
        }

        private void BillingHandler_OnProductPurchased(int response, Purchase purchase, string purchaseData, string purchaseSignature)
        {
            // Consumption is requested before the event is raised, so the same product can be
            // bought again.
            _billingConnection.BillingHandler.ConsumePurchase(purchase);
            ProductPurchased.SafeInvoke(new PurchasePost(purchaseSignature, purchaseData));
        }

        public void ActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // This must be called from the activity's result callback, or a purchase started by
            // BuyProduct never completes.
            _billingConnection.BillingHandler.HandleActivityResult(requestCode, resultCode, data);
        }

        public void CloseConnection()
        {
            // Does nothing when no connection exists or when it is not connected; otherwise it
            // disconnects and clears the field.
            if (_billingConnection == null || !_billingConnection.Connected)
                return;

            _billingConnection.Disconnect();
            _billingConnection = null;
        }
    }
}
