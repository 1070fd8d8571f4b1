/*
 * Runs in-app purchasing through Unity IAP and a remote receipt check. On Start it reads purchase
 * entries from game data, registers pack-category items as consumable products and initializes the
 * store with itself as listener. BuyProduct stores the success and failure callbacks and starts a
 * purchase. The store then calls ProcessPurchase or OnPurchaseFailed. ProcessPurchase posts the
 * receipt and the device UUID to a store-specific endpoint, and a coroutine reposts it every ten
 * seconds until VerificationCallback runs. The controller and extension provider are static, so a
 * later instance reuses them and skips initialization.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Purchasing;

using Common;
using Common.ObjectModel;

using Newtonsoft.Json;

public class IAPManager : MonoBehaviour, IStoreListener {
    readonly private string _kAppleVerificationURI = "http://iap.example:3000/iap/apple";
    readonly private string _kGoogleVerificationURI = "http://iap.example:3000/iap/google";
    //private static
    private static IAPManager _instance;

    /// <summary>
    /// Set only by OnInitialized. IsInitialized treats the store as ready once both are non-null.
    /// </summary>
    private static IStoreController _storeController;
    private static IExtensionProvider _storeExtension;

    /// <summary>
    /// Finds the scene object on first access. It stays null if no IAPManager exists in the scene.
    /// </summary>
    public static IAPManager Instance {
        get {
            if (_instance == null) {
                _instance = FindObjectOfType(typeof(IAPManager)) as IAPManager;
            }

            return _instance;
        }
    }

    //private
    private Dictionary<int, GameDataEditor.GDEInAppPurchaseData> _iaps;

    /// <summary>
    /// Holds the form fields for the verification post. It is cleared and refilled for each
    /// purchase, and the retry coroutine reposts it unchanged.
    /// </summary>
    private Dictionary<string, string> _wwwContainer;

    /// <summary>
    /// Makes BuyProduct ignore new requests until a failure, an unrecognized store or
    /// VerificationCallback clears it.
    /// </summary>
    private bool _purchaseInProgress;

    private System.Action<string> _successCallback;
    private System.Action _failCallback;

    /// <summary>
    /// Read by the retry coroutine, so it must be set before the coroutine starts.
    /// </summary>
    private string _verificationURI;
    private bool _doneVerification;

    void Awake() {
        _iaps = new Dictionary<int, GameDataEditor.GDEInAppPurchaseData>();
        _wwwContainer = new Dictionary<string, string>();
    }

    /// <summary>
    /// Initializes only when no earlier instance has already received a store controller.
    /// </summary>
    void Start() {
        if (_storeController == null) {
            InitializePurchasing();
        }

        _purchaseInProgress = false;
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {
        _storeController = controller;
        _storeExtension = extensions;
    }

    /// <summary>
    /// The failure is ignored, so the controller stays null, and BuyProduct and RestorePurchases
    /// return without doing anything.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error) {
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason) {
        if (_failCallback != null) {
            _failCallback();
        }

        _purchaseInProgress = false;
    }

    /// <summary>
    /// Every path returns Complete, so the store finishes the transaction without waiting for the
    /// server's answer.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) {
        SendPurchasingActivity(args);

        if (_wwwContainer == null) {
            return PurchaseProcessingResult.Complete;
        }

        _wwwContainer.Clear();

        // The receipt is JSON holding Store and Payload. For Google Play the Payload is itself a
        // JSON string holding Json and Signature.
        var receipt = args.purchasedProduct.receipt;
        var receiptSettings = new JsonSerializerSettings {
            TypeNameHandling = TypeNameHandling.None
        };

        var receiptInfo = JsonConvert.DeserializeObject<ReceiptInfo>(receipt, receiptSettings);

        if (receiptInfo == null) {
            return PurchaseProcessingResult.Complete;
        }

        if (receiptInfo.Store.Equals("GooglePlay")) {
            var payloadInfo = JsonConvert.DeserializeObject<GooglePayloadInfo>(receiptInfo.Payload, receiptSettings);

            // If the payload does not parse, the container stays empty but is still posted and
            // retried.
            if (payloadInfo != null) {
                var receiptInfoJson = JsonConvert.SerializeObject(new GoogleReceiptInfo() {
                    data = payloadInfo.Json,
                    signature = payloadInfo.Signature
                }, Formatting.None);

                _wwwContainer.Add("uuid", CoreManager.Instance.UUID);
                _wwwContainer.Add("receipt", receiptInfoJson);
            }

            _doneVerification = false;
            _verificationURI = _kGoogleVerificationURI;

            StartCoroutine(WaitingVerificationProcess());
            CoreManager.Instance.Post(_verificationURI, _wwwContainer, VerificationCallback);
        }
        else if(receiptInfo.Store.Equals("AppleAppStore")) {
            _wwwContainer.Add("uuid", CoreManager.Instance.UUID);
            _wwwContainer.Add("receipt", receiptInfo.Payload);

            _doneVerification = false;
            _verificationURI = _kAppleVerificationURI;

            StartCoroutine(WaitingVerificationProcess());
            CoreManager.Instance.Post(_verificationURI, _wwwContainer, VerificationCallback);
        }
        else {
            // A receipt from any other store fails right away and never reaches the server.
            if (_failCallback != null) {
                _failCallback();
            }

            _purchaseInProgress = false;
        }

        return PurchaseProcessingResult.Complete;
    }

    public GameDataEditor.GDEInAppPurchaseData GetIAPData(string product_id) {
        if (_iaps == null) {
            return null;
        }

        GameDataEditor.GDEInAppPurchaseData data;
        // Looks up by the string's hash code, the same key used when filling the dictionary.
        if (!_iaps.TryGetValue(product_id.GetHashCode(), out data)) {
            return null;
        }

        return data;
    }

    /// <summary>
    /// Appends to the caller's list without clearing it. Returns false only when the list or the
    /// dictionary is null, even if no entry matches.
    /// </summary>
    public bool GetIAPList(ShopCategory category, ref List<GameDataEditor.GDEInAppPurchaseData> data) {
        if (data == null) {
            return false;
        }

        if (_iaps == null) {
            return false;
        }

        var check = (int)category;

        foreach (var entry in _iaps) {
            if (entry.Value == null || string.IsNullOrEmpty(entry.Value.Key)) {
                continue;
            }

            if (entry.Value.category != check) {
                continue;
            }

            data.Add(entry.Value);
        }

        return true;
    }

    /// <summary>
    /// Returns "sold" when the store is not ready or does not know the id. Otherwise it returns the
    /// store's localized price text.
    /// </summary>
    public string GetPrice(string id) {
        if (_storeController == null) {
            return "sold";
        }

        var product = _storeController.products.WithID(id);
        if (product == null) {
            return "sold";
        }

        return product.metadata.localizedPriceString;
    }

    private void InitializePurchasing() {
        if (IsInitialized()) {
            return;
        }

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        List<string> keys;
        // If the schema lookup fails, UnityPurchasing.Initialize is never called.
        if (!GameDataEditor.GDEDataManager.GetAllDataKeysBySchema("InAppPurchase", out keys)) {
            return;
        }

        for (int i = 0; i < keys.Count; ++i) {
            var key = keys[i];

            var data = new GameDataEditor.GDEInAppPurchaseData(key);
            if (data == null) {
                continue;
            }

            if (data.Key.Equals("iap_none")) {
                continue;
            }

            // Only PACK entries become store products, each id mapped to its per-store id. All
            // other entries still go into _iaps, so GetIAPData can find them.
            if (data.category == (int)ShopCategory.PACK) {
                builder.AddProduct(data.id, ProductType.Consumable, new IDs {
                    { data.id_apple, AppleAppStore.Name },
                    { data.id_google, GooglePlay.Name }
                });
            }

            // Dictionary.Add throws on a repeated hash, which ends the loop before the store is
            // initialized.
            _iaps.Add(data.id.GetHashCode(), data);
        }

        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Returns without calling either callback when a purchase is pending, the store is not ready,
    /// or the product is unknown or unavailable.
    /// </summary>
    public void BuyProduct(string productId, System.Action<string> success, System.Action fail) {
        if (_purchaseInProgress) {
            return;
        }

        if (!IsInitialized()) {
            return;
        }

        var product = _storeController.products.WithID(productId);

        if (product == null) {
            return;
        }

        if (!product.availableToPurchase) {
            return;
        }

        _purchaseInProgress = true;

        _successCallback = success;
        _failCallback = fail;

        _storeController.InitiatePurchase(product);
    }

    public void RestorePurchases() {
        if (!IsInitialized()) {
            return;
        }

        var platform = Application.platform;

        // Restores only on Apple platforms, and the result is ignored. Restored transactions come
        // back through ProcessPurchase.
        if (platform == RuntimePlatform.IPhonePlayer ||
                platform == RuntimePlatform.OSXPlayer) {
            var apple = _storeExtension.GetExtension<IAppleExtensions>();
            apple.RestoreTransactions((result) => { });
        }
    }

    private bool IsInitialized() {
        return _storeController != null && _storeExtension != null;
    }

    /// <summary>
    /// Passes the raw server response to the success callback, so the caller decides whether
    /// verification passed. Setting _doneVerification ends the retry coroutine.
    /// </summary>
    private void VerificationCallback(string www_text) {
        _purchaseInProgress = false;

        _doneVerification = true;

        if (_successCallback != null) {
            _successCallback.Invoke(www_text);
        }
    }

    /// <summary>
    /// Adds up frame time and reposts after ten seconds without an answer, then resets the timer.
    /// At 60 frames per second that is about 600 frames per retry. There is no retry limit.
    /// </summary>
    IEnumerator WaitingVerificationProcess() {
        float timeElapsed = 0.0f;

        while (!_doneVerification) {
            timeElapsed += Time.deltaTime;
            if (timeElapsed > 10.0f) {
                timeElapsed = 0.0f;

                CoreManager.Instance.Post(_verificationURI, _wwwContainer, VerificationCallback);
            }

            yield return null;
        }
    }
        
    /// <summary>
    /// Reports the purchase to the analytics plugin with a quantity of 1 and a fixed currency
    /// constant. The product id is sent as both id and name, and the store's localized price is
    /// cast to double.
    /// </summary>
    private void SendPurchasingActivity(PurchaseEventArgs args) {
    	CoreManager.Instance.SendAdBrixNewUserSession("NewUserPurchase");

    	//purchasing actovity param set
    	string transaction_id = args.purchasedProduct.transactionID;
    	string productId = args.purchasedProduct.definition.id;
    	string product_name = args.purchasedProduct.definition.id;
    	double price = (double)args.purchasedProduct.metadata.localizedPrice;
    	string category = "shop.star";

    	//won
    	string currency_code =  IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.Currency.KR_KRW ;

        IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.purchase( transaction_id,  productId,  product_name,  price, 1, currency_code, category);
    }
}
