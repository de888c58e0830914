using UnityEngine;
using System;
using UnityEngine.Purchasing;


    // Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
    public class InAppPurchases: MonoBehaviour, IStoreListener
    {
        private static InAppPurchases instance;

        /// <summary>
        /// Has no setter. Returns null when no InAppPurchases component is in the scene.
        /// </summary>
        public static InAppPurchases Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = FindObjectOfType(typeof(InAppPurchases)) as InAppPurchases;
                }

                return instance;
            }
        }

        // Product identifiers for the consumable coin bundles.
        // Define these identifiers also on each platform's publisher dashboard (iTunes Connect, Google Play Developer Console, etc.)

      private const string SKU_PURCHASE_COINS_BUNDLE1 = "com.rallenor.theitgirl.bundle1";
      /// <summary>
      /// Each identifier must match the product registered on the store side exactly, because
      /// ProcessPurchase compares ids ordinally.
      /// </summary>
      private const string SKU_PURCHASE_COINS_BUNDLE2 = "com.rallenor.theitgirl.bundle2";
      private const string SKU_PURCHASE_COINS_BUNDLE3 = "com.rallenor.theitgirl.bundle3";

      /// <summary>
      /// These are static, so an initialized store connection outlives this component. Start then
      /// skips re-initializing on a recreated instance.
      /// </summary>
      private static IStoreController m_StoreController;          // The Unity Purchasing system.
      private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

        void Start()
        {
            // If we haven't set up the Unity Purchasing reference
            if (m_StoreController == null)
            {
                // Begin to configure our connection to Purchasing
                InitializePurchasing();
            }
        }

        /// <summary>
        /// The guard stops a second UnityPurchasing.Initialize call once both references are set.
        /// The result arrives asynchronously in OnInitialized or OnInitializeFailed.
        /// </summary>
        public void InitializePurchasing()
        {
            // If we have already connected to Purchasing ...
            if (IsInitialized())
            {
                // ... we are done here.
                return;
            }

            // Create a builder, first passing in a suite of Unity provided stores.
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            // Add the products to sell by way of their identifiers.

      builder.AddProduct(SKU_PURCHASE_COINS_BUNDLE1, ProductType.Consumable);
      builder.AddProduct(SKU_PURCHASE_COINS_BUNDLE2, ProductType.Consumable);
      builder.AddProduct(SKU_PURCHASE_COINS_BUNDLE3, ProductType.Consumable);

      // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
      // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
      UnityPurchasing.Initialize(this, builder);
        }


        private bool IsInitialized()
        {
            // Only say we are initialized if both the Purchasing references are set.
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
        // Purchasing has initialized successfully.
        Debug.Log("OnInitialized: PASS");

            // Overall Purchasing system, configured with products for this application.
            m_StoreController = controller;
            // Store specific subsystem, for accessing device-specific store features.
            m_StoreExtensionProvider = extensions;

        }
        /// <summary>
        /// Handles both new and restored transactions. Coins are credited before Complete is
        /// returned, which tells the store the consumable is finished. Complete is also returned
        /// for unrecognized ids.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            // A consumable product has been purchased by this user.
      
       if (String.Equals(args.purchasedProduct.definition.id, SKU_PURCHASE_COINS_BUNDLE1, StringComparison.Ordinal))
       {
         // Needs GameManager.Instance and HudMenu.Instance to exist. Starting from 999999999
         // coins, bundle 3 gives 1000084999, still below int.MaxValue of 2147483647.
         GameManager.Instance.availableCoins += 10000;
         PlayerPrefs.SetInt("PLAYER_COINS", GameManager.Instance.availableCoins);
         HudMenu.Instance.updateHUD();
         Debug.Log(SKU_PURCHASE_COINS_BUNDLE1 + " Purchased Successfully.");
       }
       else if((String.Equals(args.purchasedProduct.definition.id, SKU_PURCHASE_COINS_BUNDLE2, StringComparison.Ordinal)))
       {
         GameManager.Instance.availableCoins += 35000;
         PlayerPrefs.SetInt("PLAYER_COINS", GameManager.Instance.availableCoins);
         HudMenu.Instance.updateHUD();
         Debug.Log(SKU_PURCHASE_COINS_BUNDLE2 + " Purchased Successfully.");
       }
       else if((String.Equals(args.purchasedProduct.definition.id, SKU_PURCHASE_COINS_BUNDLE3, StringComparison.Ordinal)  ))
       {
         GameManager.Instance.availableCoins += 85000;
         PlayerPrefs.SetInt("PLAYER_COINS", GameManager.Instance.availableCoins);
         HudMenu.Instance.updateHUD();
         Debug.Log(SKU_PURCHASE_COINS_BUNDLE3 + " Purchased Successfully.");
       }
      else {
        Debug.Log(string.Format("Purchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
      }
      // Runs on every path, so PLAYER_COINS is flushed to disk even when the product was not
      // recognized.
      PlayerPrefs.Save();
      return PurchaseProcessingResult.Complete;
        }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
                product.definition.storeSpecificId, failureReason));
        }


        public void OnInitializeFailed(InitializationFailureReason error)
        {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        }


        /// <summary>
        /// Only initiates the purchase. The outcome comes later through ProcessPurchase or
        /// OnPurchaseFailed.
        /// </summary>
        void BuyProductID(string productId)
        {
            // If Purchasing has been initialized ...
            if (IsInitialized())
            {
                // ... look up the Product reference with the general product identifier and the Purchasing 
                // system's products collection.
                Product product = m_StoreController.products.WithID(productId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));// ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.
                    // Async Method
                    m_StoreController.InitiatePurchase(product);
                }
                // Otherwise ...
                else
                {
                    // ... report the product look-up failure situation  
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            // Otherwise ...
            else
            {
                // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
                // retrying initiailization.
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }


        public void purchaseRemoveAds()
        {
        }


        public void PurchaseCoinsBundle1()
        {
            BuyProductID(SKU_PURCHASE_COINS_BUNDLE1);
        }

        public void PurchaseCoinsBundle2()
        {
            BuyProductID(SKU_PURCHASE_COINS_BUNDLE2);
        }

        public void PurchaseCoinsBundle3()
        {
            BuyProductID(SKU_PURCHASE_COINS_BUNDLE3);
        }

        // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
        // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
        public void RestorePurchases()
        {
            // If Purchasing has not yet been set up ...
            if (!IsInitialized())
            {
                // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
                Debug.Log("RestorePurchases FAIL. Not initialized.");
                return;
            }

            // If we are running on an Apple device ... 
            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                Application.platform == RuntimePlatform.OSXPlayer)
            {
                // ... begin restoring purchases
                Debug.Log("RestorePurchases started ...");

                // Fetch the Apple store-specific subsystem.
                var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
                // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
                // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
                apple.RestoreTransactions((result) => {
                    // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                    // no purchases are available to be restored.
                    Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
            }
            // Otherwise ...
            else
            {
                // We are not running on an Apple device. No work is necessary to restore purchases.
                Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }
    }
