/*
 * Wraps Unity IAP. The constructor registers each StoreItem as a non-consumable product and starts
 * initialization with itself as the listener. OnInitialized copies localized prices into the
 * matching items and stores the controller, and only after that can BuyProductID start a purchase.
 * Before then, and on any other failure, BuyError goes to the caller. ProcessPurchase marks the
 * item as purchased in PlayerPrefs, turns ads off, applies the item's multiplier and notifies the
 * latest caller or the DemoManager instance. StoreItem keeps the per-store IDs, localized texts
 * and a purchased flag saved under a key built from its logical ID.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using System.Collections.Generic;
using System.Linq;



public class IAPManager: IStoreListener {

	/// <summary>
	/// Set only by OnInitialized; BuyProductID refuses purchases while this is false.
	/// </summary>
	public bool initialized = false;
	/// <summary>
	/// Set by OnInitializeFailed together with initializationFailureReason, and never reset here.
	/// </summary>
	public bool failed = false;
	public IStoreController controller;
	private IExtensionProvider extensions;

	public List<StoreItem> AllStoreItem = new List<StoreItem> ();


	public StoreItem SpeedX10;
	public InitializationFailureReason initializationFailureReason;

	/// <summary>
	/// Assigned by GlobalInstantiator when it creates the Globals object; the constructor does not
	/// set it.
	/// </summary>
	public static IAPManager instance = null;

	/// <summary>
	/// The DemoManager from the latest BuyProductID call. ProcessPurchase notifies it, or falls
	/// back to DemoManager.instance when no buy has been made in this session.
	/// </summary>
	private DemoManager caller;



	private static System.Action<bool> bg;

	public IAPManager() {
		// Assigning inside Add makes SpeedX10 and the list refer to the same item: logical ID
		// "x10speed", multiplier 10.
		AllStoreItem.Add(SpeedX10 = new StoreItem ("x10speed","x10speed",10));

		Debug.Log ("IAP MANAGER INIT");
		var builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
		
		// GameType.Awake must already have run, or the key passed here is null.
		builder.Configure<IGooglePlayConfiguration> ().SetPublicKey (GameType.MyIAPPublicKey);


		foreach (StoreItem item in AllStoreItem) {
			item.AddTo (builder);
		}
		
		// Initialization completes later, through OnInitialized or OnInitializeFailed.
		UnityPurchasing.Initialize (this, builder);
	}
	
	StoreItem StoreItemWithId(string id) {
		// Ordinal match on logical_id; returns the first matching item, or null when none matches.
		return (from a in AllStoreItem where a.logical_id.Equals (id,System.StringComparison.Ordinal) select a).FirstOrDefault();
	}


	public void OnInitialized (IStoreController controller, IExtensionProvider extensions) {
		Debug.Log ("IAP Manager inited");
		

		// Store products whose ID matches no StoreItem are only logged.
		foreach (Product p in controller.products.all) {
			StoreItem item = StoreItemWithId( p.definition.id);
			if (item != null) {
				item.localized_price = p.metadata.localizedPriceString;

				Debug.LogFormat ("Product {0} {1} {2} {3} {4}", p.definition.id, p.metadata.localizedPriceString, p.metadata.localizedTitle, item.title, item.description);

			} else {
				Debug.LogFormat ("Product NOT FOUND! {0} {1} {2}", p.definition.id, p.metadata.localizedPriceString, p.metadata.localizedTitle);
			}
		}

		this.controller = controller;
		this.extensions = extensions;
		
		// Raised after the controller is stored, so a true flag means BuyProductID can use the
		// controller.
		initialized = true;
	}
	



	
	public void OnInitializeFailed (InitializationFailureReason error) {
		failed = true;
		this.initializationFailureReason = error;
		Debug.LogErrorFormat ("Error Init IAP:{0}", error.ToString ());
	}


	public void BuyProductID(string productId, DemoManager _caller) {
		try {
			// Stored before any check so that ProcessPurchase can reach this caller once the store
			// completes the purchase.
			caller = _caller;

			if (initialized) {
				Product product = controller.products.WithID (productId);
				if (product != null && product.availableToPurchase) {
					Debug.Log (string.Format ("Purchasing product asychronously: '{0}'", product.definition.id));

					controller.InitiatePurchase (product);
				} else {
					Debug.Log ("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
					caller.BuyError ();
				}
			} else {
				Debug.Log ("BuyProductID FAIL. Not initialized.");
				caller.BuyError ();
			}
		} catch(System.Exception e) {
			Debug.Log ("BuyProductID: FAIL. Exception during purchase. " + e);
			caller.BuyError ();
		}
	}
	
	
	/// <summary>
	/// Success reaches the caller only here, after the store delivers the purchase, not from
	/// BuyProductID.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e)
	{
		Debug.LogFormat ("ProcessPurchase {0}", e.purchasedProduct.definition.id);

		StoreItem item = StoreItemWithId (e.purchasedProduct.definition.id);
		if (item != null) {

			// The setter writes the PlayerPrefs key, and the Save call right after it flushes that
			// key to disk.
			item.Purchased = true;
			PlayerPrefs.Save ();
			Debug.LogFormat ("item {0} Purchase",item.title);
			// Any recognised purchase turns ads off and sets the multiplier, for example 10 for
			// SpeedX10.
			DemoManager.NoAds = 1;
			DemoManager.Moltiplicatore = item.multiplier;
			if (caller != null) {
				caller.CompletePurchase ();
			} else {
				DemoManager.instance.CompletePurchase ();
			}
		}


		// Complete is returned even for unknown IDs, so the store treats every delivered purchase
		// as finished.
		return PurchaseProcessingResult.Complete;
	}


	public void OnPurchaseFailed (Product i, PurchaseFailureReason p)
	{
		Debug.LogFormat ("OnPurchaseFailed {0} {1}", i.definition.id, p.ToString());
	}
	
	public void Restore() {
		// Restoring goes through the Apple store extension, and its callback only logs a failure.
		extensions.GetExtension<IAppleExtensions> ().RestoreTransactions ((result) => {
			if (!result) {
				Debug.Log("RESTORE FAILED");
			}
		});
	}
}

/// <summary>
/// A store product with per-store IDs derived from one logical ID, a localized title and
/// description, and a purchased flag backed by PlayerPrefs.
/// </summary>
public class StoreItem {
	public string logical_id;
	private string ios_id;
	private string android_id;
	private string mac_id;
	public string image_id;
	public string title;
	public string description;
	public int multiplier; 
	public string localized_price;


	bool purchased;
	
	public StoreItem (string id, string imageid, int _multiplier) {
		this.logical_id = id;
		// Each store ID is a fixed prefix followed by the logical ID.
		this.ios_id = "it.lorvario.boostxp." + id;
		this.mac_id = "it.lorvario.boostxp.mac_" + id;
		this.android_id = "it.lorvario.xpbooster.fruit." + id;
		this.image_id = imageid;
		this.multiplier = _multiplier;
		// Shown until OnInitialized replaces it with the store's localized price string.
		this.localized_price = "-";
		
		this.title = Language.Get("storeitem_"+logical_id);
		this.description = Language.Get("storeitem_"+logical_id+"_descr");

		// A stored 1 means purchased; a missing key defaults to 0, which means not purchased.
		this.purchased = PlayerPrefs.GetInt ("storeitempurchased_" + this.logical_id, 0) == 1;
	}
	
	public bool Purchased{
		get { return purchased; }
		set { this.purchased = value; PlayerPrefs.SetInt ("storeitempurchased_" + this.logical_id, value ? 1 : 0); }
	}
	
	public void AddTo(ConfigurationBuilder builder) {
		// Registers the item as non-consumable under its logical ID, mapped to its Google Play,
		// Apple App Store and Mac App Store IDs.
		builder.AddProduct (this.logical_id, ProductType.NonConsumable, new IDs {
			{this.android_id, GooglePlay.Name},
			{this.ios_id, AppleAppStore.Name},
			{this.mac_id, MacAppStore.Name}
		}); 
	}
}
