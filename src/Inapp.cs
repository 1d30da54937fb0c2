using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

// Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
public class Inapp : MonoBehaviour, IStoreListener
{
    public static Inapp Instance { get; private set; }

    private IStoreController controller;

    private static string product_noads = "duckroll.noads";

    void Awake()
    {
        //make this object persist through scene changes
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
        }
    }

    void Start()
    {
        // Create a builder, first passing in a suite of Unity provided stores.
        // Add a product to sell / restore by way of its identifier, associating the general identifier
        // with its store-specific identifiers.
        // Kick off the remainder of the set-up with an invocation of Unity.Purchasing.Initiailize, passing in the builder
        // and a reference to IStoreListener
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(product_noads, ProductType.NonConsumable); // Adding the ad-free in-app purchase
        UnityPurchasing.Initialize(this, builder);
    }

    public void BuyNoAds()
    {
        Product noAdsProduct = controller != null ? controller.products.WithID(product_noads) : null;
        if (controller != null)
        {
            controller.InitiatePurchase(product_noads);
        }
    }

    //  
    // --- IStoreListener
    //

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        GameManager.Instance.SaveNoAds();
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        this.controller = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }
}
