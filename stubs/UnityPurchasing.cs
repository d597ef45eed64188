// Stand-in for Unity IAP (UnityEngine.Purchasing), a billing service that can't be had here.
// Its store offers every product it was given, answers each purchase unpaid, and takes payment
// only once a test sets UnityPurchasing.paid; RestoreTransactions hands back what it sold.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing {
	public enum ProductType { NonConsumable }
	public enum PurchaseProcessingResult { Complete }
	public enum InitializationFailureReason { PurchasingUnavailable }
	public enum PurchaseFailureReason { PaymentDeclined }

	public class GooglePlay { public const string Name = "GooglePlay"; }
	public class AppleAppStore { public const string Name = "AppleAppStore"; }
	public class MacAppStore { public const string Name = "MacAppStore"; }

	public class IDs : Dictionary<string, string> {
	}

	public interface IStoreListener {
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public interface IStoreController {
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IExtensionProvider {
		T GetExtension<T>();
	}

	public interface IAppleExtensions {
		void RestoreTransactions(Action<bool> callback);
	}

	public interface IGooglePlayConfiguration {
		void SetPublicKey(string key);
	}

	public class ProductDefinition {
		public string id;
	}

	public class ProductMetadata {
		public string localizedPriceString;
		public string localizedTitle;
	}

	public class Product {
		public ProductDefinition definition = new ProductDefinition ();
		public ProductMetadata metadata = new ProductMetadata ();
		public bool availableToPurchase;
	}

	public class ProductCollection {
		public Product[] all;

		public Product WithID(string id) {
			return all.FirstOrDefault (p => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs {
		public Product purchasedProduct;
	}

	public class StandardPurchasingModule {
		public static StandardPurchasingModule Instance() {
			return new StandardPurchasingModule ();
		}
	}

	public class ConfigurationBuilder : IGooglePlayConfiguration {
		internal List<Product> products = new List<Product> ();

		public static ConfigurationBuilder Instance(StandardPurchasingModule module) {
			return new ConfigurationBuilder ();
		}

		public T Configure<T>() {
			return (T)(object)this;
		}

		/// <summary>
		/// The key is ignored.
		/// </summary>
		public void SetPublicKey(string key) {
		}

		public void AddProduct(string id, ProductType type, IDs storeIDs) {
			Product product = new Product { availableToPurchase = true };
			product.definition.id = id;
			product.metadata.localizedTitle = id;
			// Title and price are fixed from the id, and the type and store IDs are ignored; the
			// real store fetches title and price.
			product.metadata.localizedPriceString = "0,99 €";
			products.Add (product);
		}
	}

	public class UnityPurchasing : IStoreController, IExtensionProvider, IAppleExtensions {
		public static bool paid = false;

		IStoreListener listener;
		List<Product> sold = new List<Product> ();

		public ProductCollection products { get; private set; }

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) {
			UnityPurchasing store = new UnityPurchasing { listener = listener, products = new ProductCollection { all = builder.products.ToArray () } };
			// OnInitialized is called before Initialize returns; in Unity IAP it arrives later.
			listener.OnInitialized (store, store);
		}

		public void InitiatePurchase(Product product) {
			if (!paid) {
				listener.OnPurchaseFailed (product, PurchaseFailureReason.PaymentDeclined);
				return;
			}
			sold.Add (product);
			listener.ProcessPurchase (new PurchaseEventArgs { purchasedProduct = product });
		}

		public T GetExtension<T>() {
			// Any T gets this store, so a T it doesn't implement throws InvalidCastException.
			return (T)(object)this;
		}

		public void RestoreTransactions(Action<bool> callback) {
			foreach (Product product in sold) {
				listener.ProcessPurchase (new PurchaseEventArgs { purchasedProduct = product });
			}
			callback (true);
		}
	}
}

namespace UnityEngine.Purchasing.Security {
}
