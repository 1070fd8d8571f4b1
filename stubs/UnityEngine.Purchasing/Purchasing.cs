// Stand-in for Unity IAP (UnityEngine.Purchasing), a billing service: initialization hands the listener the products the builder added, priced by the store's catalog (BillingService.Prices); a purchase answers unpaid (OnPurchaseFailed) unless a test's own call approves it with a receipt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
    }

    public enum InitializationFailureReason
    {
        NoProductsAvailable,
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined,
    }

    public enum PurchaseProcessingResult
    {
        Complete,
    }

    public interface IPurchasingModule
    {
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        private static readonly StandardPurchasingModule _instance = new StandardPurchasingModule();

        public static StandardPurchasingModule Instance()
        {
            return _instance;
        }
    }

    public class AppleAppStore
    {
        public const string Name = "AppleAppStore";
    }

    public class GooglePlay
    {
        public const string Name = "GooglePlay";
    }

    /// <summary>A product's ID in each store.</summary>
    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        private readonly Dictionary<string, string> _ids = new Dictionary<string, string>();

        public void Add(string id, string store)
        {
            _ids[store] = id;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return _ids.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _ids.GetEnumerator();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> Products = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(IPurchasingModule first)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            Products.Add(new ProductDefinition(id));
            return this;
        }
    }

    public class ProductDefinition
    {
        public string id { get; private set; }

        internal ProductDefinition(string id)
        {
            this.id = id;
        }
    }

    public class ProductMetadata
    {
        public decimal localizedPrice { get; internal set; }
        public string localizedPriceString { get; internal set; } = "";
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }
        public ProductMetadata metadata { get; internal set; }
        public bool availableToPurchase { get; internal set; }
        public string receipt { get; internal set; }
        public string transactionID { get; internal set; }
    }

    public class ProductCollection
    {
        internal readonly List<Product> All = new List<Product>();

        /// <summary>Null for an ID the builder never added.</summary>
        public Product WithID(string id)
        {
            return All.Find(p => p.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }

        internal PurchaseEventArgs(Product product)
        {
            purchasedProduct = product;
        }
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);

        void OnInitializeFailed(InitializationFailureReason error);

        void OnPurchaseFailed(Product i, PurchaseFailureReason p);

        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }

        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension
    {
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public static class UnityPurchasing
    {
        /// <summary>
        /// Every product the builder added comes back; those in the store's catalog are priced and
        /// on sale. With none on sale, initialization fails.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            BillingService.Controller controller = new BillingService.Controller(listener);
            foreach (ProductDefinition definition in builder.Products)
            {
                decimal price;
                bool onSale = BillingService.Prices.TryGetValue(definition.id, out price);
                ProductMetadata metadata = new ProductMetadata();
                if (onSale)
                {
                    metadata.localizedPrice = price;
                    metadata.localizedPriceString = "₩" + price.ToString("N0", CultureInfo.InvariantCulture);
                }
                controller.products.All.Add(new Product { definition = definition, metadata = metadata, availableToPurchase = onSale });
            }

            if (!controller.products.All.Exists(p => p.availableToPurchase))
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            listener.OnInitialized(controller, controller);
        }
    }

    /// <summary>
    /// The store's side, which tests play: the catalog with its prices in won, the approval of the
    /// next purchase, and the restores asked for.
    /// </summary>
    public static class BillingService
    {
        /// <summary>Price by product ID; a product missing here is not on sale.</summary>
        public static readonly Dictionary<string, decimal> Prices = new Dictionary<string, decimal>();

        /// <summary>How many times an app asked the App Store to restore its purchases.</summary>
        public static int Restores;

        private static string _approvedStore;
        private static string _approvedPayload;
        private static int _transactions;

        /// <summary>
        /// The next purchase is paid: its product carries Unity IAP's receipt, {"Store", "TransactionID",
        /// "Payload"}, with the store's name and payload given here.
        /// </summary>
        public static void ApproveNextPurchase(string store, string payload)
        {
            _approvedStore = store;
            _approvedPayload = payload;
        }

        internal class Controller : IStoreController, IExtensionProvider, IAppleExtensions
        {
            private readonly IStoreListener _listener;

            public ProductCollection products { get; } = new ProductCollection();

            internal Controller(IStoreListener listener)
            {
                _listener = listener;
            }

            public void InitiatePurchase(Product product)
            {
                if (_approvedStore == null)
                {
                    _listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                    return;
                }

                product.transactionID = "T" + (++_transactions);
                product.receipt = JsonSerializer.Serialize(new Dictionary<string, string>
                {
                    { "Store", _approvedStore },
                    { "TransactionID", product.transactionID },
                    { "Payload", _approvedPayload },
                });
                _approvedStore = null;
                _approvedPayload = null;
                _listener.ProcessPurchase(new PurchaseEventArgs(product));
            }

            public T GetExtension<T>() where T : IStoreExtension
            {
                return (T)(object)this;
            }

            public void RestoreTransactions(Action<bool> callback)
            {
                Restores++;
                // Nothing was bought here: there is nothing to restore.
                callback(false);
            }
        }
    }
}
