// Stand-in of the in-app billing component (Xamarin.InAppBilling) and of the store behind it: the
// catalogue of the app's products is data in Data/store_catalogue.json. The store answers unpaid:
// a purchase is cancelled unless a test's own call has set Store.CompletesPurchases.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace StandIn
{
    /// <summary>
    /// The store: its catalogue and the purchases owned and not yet consumed.
    /// </summary>
    public static class Store
    {
        internal const int PurchaseRequestCode = 1001;

        internal static readonly List<Xamarin.InAppBilling.Purchase> Owned = new List<Xamarin.InAppBilling.Purchase>();

        /// <summary>
        /// False: the store answers unpaid and a purchase does not complete. Only a test sets it.
        /// </summary>
        public static bool CompletesPurchases { get; set; }

        internal static List<Xamarin.InAppBilling.Product> Catalogue()
        {
            var file = Path.Combine(Path.GetDirectoryName(typeof(Store).Assembly.Location), "Data", "store_catalogue.json");
            using (var document = JsonDocument.Parse(File.ReadAllText(file)))
            {
                return document.RootElement.EnumerateArray().Select(e => new Xamarin.InAppBilling.Product
                {
                    ProductId = e.GetProperty("productId").GetString(),
                    Title = e.GetProperty("title").GetString(),
                    Price = e.GetProperty("price").GetString(),
                    Price_Currency_Code = e.GetProperty("currency").GetString(),
                    Type = "inapp"
                }).ToList();
            }
        }
    }
}

namespace Xamarin.InAppBilling
{
    public enum InAppBillingErrorType
    {
        Unknown,
        BillingNotSupported,
        PurchaseFailed
    }

    public class Product
    {
        public string ProductId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Price { get; set; }
        public string Price_Currency_Code { get; set; }
        public string Type { get; set; }
    }

    public class Purchase
    {
        public string ProductId { get; set; }
        public string OrderId { get; set; }
        public string PurchaseToken { get; set; }
        public long PurchaseTime { get; set; }
    }

    /// <summary>
    /// The connection to the store's billing service.
    /// </summary>
    public class InAppBillingServiceConnection : Java.Lang.Object
    {
        private readonly Activity _activity;

        public event Action OnConnected;
        public event Action OnDisconnected;
        public event Action<InAppBillingErrorType, string> OnInAppBillingError;

        /// <summary>
        /// The public key is ignored, and nothing in this stub checks a purchase's signature
        /// against it.
        /// </summary>
        public InAppBillingServiceConnection(Activity activity, string publicKey)
        {
            _activity = activity;
        }

        public bool Connected { get; private set; }

        public BillingHandler BillingHandler { get; private set; }

        /// <summary>
        /// OnConnected comes on the main looper.
        /// </summary>
        public void Connect()
        {
            // Connecting never fails in this stub, so OnInAppBillingError is never raised.
            StandIn.Looper.Main.Post(() =>
            {
                Connected = true;
                BillingHandler = new BillingHandler(_activity);
                OnConnected?.Invoke();
            });
        }

        public void Disconnect()
        {
            Connected = false;
            BillingHandler = null;
            OnDisconnected?.Invoke();
        }
    }

    public class BillingHandler
    {
        private const string PurchaseDataKey = "INAPP_PURCHASE_DATA";
        private const string SignatureKey = "INAPP_DATA_SIGNATURE";

        private readonly Activity _activity;

        public event Action<int, Bundle> OnGetProductsError;
        public event Action<int, Bundle> QueryInventoryError;
        public event Action<Bundle> OnInvalidOwnedItemsBundleReturned;
        public event Action OnUserCanceled;
        public event Action<string> InAppBillingProcesingError;
        public event Action<int, string> BuyProductError;
        public event Action<int, Purchase, string, string> OnProductPurchased;

        internal BillingHandler(Activity activity)
        {
            _activity = activity;
        }

        /// <summary>
        /// itemType is ignored, so every owned purchase comes back. ConsumePurchase then removes a
        /// purchase at once, on the calling thread.
        /// </summary>
        public IList<Purchase> GetPurchases(string itemType)
        {
            return StandIn.Store.Owned.ToList();
        }

        public bool ConsumePurchase(Purchase purchase)
        {
            return StandIn.Store.Owned.RemoveAll(p => p.PurchaseToken == purchase.PurchaseToken) > 0;
        }

        /// <summary>
        /// The catalogue's products among the given ids, on the main looper.
        /// </summary>
        public Task<IList<Product>> QueryInventoryAsync(IList<string> skuList, string itemType)
        {
            var source = new TaskCompletionSource<IList<Product>>();
            StandIn.Looper.Main.Post(() => source.SetResult(StandIn.Store.Catalogue().Where(p => skuList.Contains(p.ProductId)).ToList()));
            return source.Task;
        }

        /// <summary>
        /// The store's purchase screen; its answer comes back through the activity's
        /// OnActivityResult, which the app hands to HandleActivityResult.
        /// </summary>
        public void BuyProduct(Product product)
        {
            if (!StandIn.Store.Catalogue().Any(p => p.ProductId == product.ProductId))
            {
                BuyProductError?.Invoke(4, product.ProductId);
                return;
            }
            StandIn.Looper.Main.Post(() =>
            {
                if (!StandIn.Store.CompletesPurchases)
                {
                    _activity.DeliverResult(StandIn.Store.PurchaseRequestCode, Result.Canceled, null);
                    return;
                }
                var purchase = new Purchase
                {
                    ProductId = product.ProductId,
                    OrderId = "GPA." + Guid.NewGuid().ToString("N").Substring(0, 16),
                    PurchaseToken = Guid.NewGuid().ToString("N"),
                    PurchaseTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
                };
                StandIn.Store.Owned.Add(purchase);
                var data = JsonSerializer.Serialize(new Dictionary<string, object>
                {
                    { "orderId", purchase.OrderId },
                    { "productId", purchase.ProductId },
                    { "purchaseTime", purchase.PurchaseTime },
                    { "purchaseState", 0 },
                    { "purchaseToken", purchase.PurchaseToken }
                });
                // This is a plain SHA-256 hash of the data, not a signature made with the store's
                // private key, so it does not verify as one against the app's public key.
                var signature = Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(data)));
                var intent = new Intent().PutExtra(PurchaseDataKey, data).PutExtra(SignatureKey, signature);
                _activity.DeliverResult(StandIn.Store.PurchaseRequestCode, Result.Ok, intent);
            });
        }

        public void HandleActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode != StandIn.Store.PurchaseRequestCode)
            {
                return;
            }
            if (resultCode != Result.Ok || data == null)
            {
                OnUserCanceled?.Invoke();
                return;
            }
            var purchaseData = data.GetStringExtra(PurchaseDataKey);
            using (var document = JsonDocument.Parse(purchaseData))
            {
                var root = document.RootElement;
                var purchase = new Purchase
                {
                    OrderId = root.GetProperty("orderId").GetString(),
                    ProductId = root.GetProperty("productId").GetString(),
                    PurchaseToken = root.GetProperty("purchaseToken").GetString(),
                    PurchaseTime = root.GetProperty("purchaseTime").GetInt64()
                };
                OnProductPurchased?.Invoke(0, purchase, purchaseData, data.GetStringExtra(SignatureKey));
            }
        }
    }

    /// <summary>
    /// The component's resource ids, set from the app's Resource class.
    /// </summary>
    public partial class Resource
    {
        public partial class String
        {
            public static int library_name;
        }
    }
}
