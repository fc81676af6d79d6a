/*
 * Registers three consumable diamond packs with Unity IAP, starts purchases by pack index, and
 * credits diamonds when a purchase completes. Store state is static: Start calls
 * InitializePurchasing, Unity IAP later calls OnInitialized, and only after that do BuyDiamond and
 * RestorePurchases proceed. IAP_Items, the two store id arrays and iapItemDiamondReward are
 * parallel, so index 1 means mediumDiamondPack, its store ids and 5000 diamonds.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Events;

public class Purchaser : MBEnhancer, IStoreListener
{

	/// <summary>
	/// Set only by OnInitialized; static, so it is shared by all instances.
	/// </summary>
	private static IStoreController m_StoreController; 
	private static IExtensionProvider m_StoreExtensionProvider; 

	private static string[] IAP_Items = new string[]{ "microDiamondPack","mediumDiamondPack","megaDiamondPack" };

	private static string[] diamondPackApple = new string[]{ "com.gs.superpuffrunner.microdiamondpack", "com.gs.superpuffrunner.mediumdiamondpack", "com.gs.superpuffrunner.megadiamondpack" };
	private static string[] diamondPackGoogle = new string[]{ "com.gs.superpuffrunner.microdiamondpack", "com.gs.superpuffrunner.mediumdiamondpack", "com.gs.superpuffrunner.megadiamondpack" };

	/// <summary>
	/// Diamonds credited per pack, matched to IAP_Items by index.
	/// </summary>
	int[] iapItemDiamondReward = new int[]{ 900, 5000, 15000 };

	void Start ()
	{
		if (m_StoreController == null) {
			InitializePurchasing ();
		}
	}

    public void InitializePurchasing ()
	{
		if (IsInitialized ()) {
			return;
		}

		var builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());

		// The loop runs over the Apple id array's length, so the other arrays need at least as
		// many entries.
		for (int i = 0; i < diamondPackApple.Length; i++) {
			builder.AddProduct (IAP_Items [i], ProductType.Consumable, new IDs () { 
				{ diamondPackApple [i], AppleAppStore.Name },
				{ diamondPackGoogle [i], GooglePlay.Name },
			});
		}

		UnityPurchasing.Initialize (this, builder);
     }
     
     
    private bool IsInitialized ()
	{
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}

     public void BuyDiamond(int iapID)
     {
		 // iapID selects from IAP_Items; for example, 2 buys megaDiamondPack. Values outside 0 to
		 // 2 throw here, before the try block in BuyProductID.
		 BuyProductID (IAP_Items [iapID]);
     }



	void BuyProductID (string productId)
	{
		try {
			if (IsInitialized ()) {
				Product product = m_StoreController.products.WithID (productId);

				// Unknown or unavailable products are only logged.
				if (product != null && product.availableToPurchase) {
					Debug.Log (string.Format ("Purchasing product asychronously: '{0}'", product.definition.id));
					m_StoreController.InitiatePurchase (product);
				} else {
					Debug.Log ("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
				}
			} else {
				Debug.Log ("BuyProductID FAIL. Not initialized.");
			}
		} catch (Exception e) {
			Debug.Log ("BuyProductID: FAIL. Exception during purchase. " + e);
		}
	}



	public void RestorePurchases ()
	{
		if (!IsInitialized ()) {
			Debug.Log ("RestorePurchases FAIL. Not initialized.");
			return;
		}

		// Restoring is attempted only on iOS and macOS players; on other platforms it is just
		// logged.
		if (Application.platform == RuntimePlatform.IPhonePlayer || 
			Application.platform == RuntimePlatform.OSXPlayer) {
			Debug.Log ("RestorePurchases started ...");

			var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions> ();
			apple.RestoreTransactions ((bool result) => {
				
				Debug.Log ("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
				
			});
		} else {
			Debug.Log ("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
		}
	}


	public void OnInitialized (IStoreController controller, IExtensionProvider extensions)
	{
		Debug.Log ("OnInitialized: PASS");
		
		// Storing both marks the store as initialized for IsInitialized.
		m_StoreController = controller;
		m_StoreExtensionProvider = extensions;
		
	}


	public void OnInitializeFailed (InitializationFailureReason error)
	{
		Debug.Log ("OnInitializeFailed InitializationFailureReason:" + error);
	}



	public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs args)
	{
		// Stays true only when no known id matched, which triggers the unrecognized-product log
		// below.
		bool validPurchase = true;
		// A consumable product has been purchased by this user.
		for (int i = 0; i < IAP_Items.Length; i++) {
			if (String.Equals (args.purchasedProduct.definition.id, IAP_Items [i], StringComparison.Ordinal)) {
				Debug.Log (string.Format ("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
				// Credits the pack's reward, for example 900 for microDiamondPack at index 0.
				gameState.GameDiamonds += iapItemDiamondReward [i];
				validPurchase = false;
				break;
			}
		}

		if (validPurchase) {
			Debug.Log (string.Format ("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		}
		// Complete is returned for recognized and unrecognized products alike, so neither is left
		// pending.
		return PurchaseProcessingResult.Complete;
	}



	public void OnPurchaseFailed (Product product, PurchaseFailureReason failureReason)
	{
		Debug.Log (string.Format ("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
	}

}
