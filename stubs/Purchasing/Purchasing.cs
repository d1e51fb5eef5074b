// Stand-in for Unity's in-app purchasing (UnityEngine.Purchasing), a billing service: not the
// service. It keeps the products it is given and answers every purchase unpaid, unless a test's own
// call sets UnityPurchasing.nextPurchasePaid.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing {
	public enum ProductType { Consumable, NonConsumable }

	public enum PurchaseProcessingResult { Complete }

	public enum PurchaseFailureReason { PaymentDeclined }

	public enum InitializationFailureReason { }

	public interface IStoreListener {
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public interface IStoreController {
		ProductCollection products { get; }
		void InitiatePurchase(string productId);
	}

	public interface IStoreExtension {
	}

	public interface IAppleExtensions : IStoreExtension {
		void RestoreTransactions(Action<bool> callback);
	}

	public interface IExtensionProvider {
		T GetExtension<T>() where T : IStoreExtension;
	}

	public interface IPurchasingModule {
	}

	public class StandardPurchasingModule : IPurchasingModule {
		public static StandardPurchasingModule Instance() {
			return new StandardPurchasingModule();
		}
	}

	public class ProductDefinition {
		public string id { get; internal set; }
	}

	public class Product {
		public ProductDefinition definition { get; internal set; }
		public bool availableToPurchase { get; internal set; }
	}

	public class ProductCollection {
		internal List<Product> all = new List<Product>();

		// null for an id that was not added.
		public Product WithID(string id) {
			return all.FirstOrDefault(p => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs {
		public Product purchasedProduct { get; internal set; }
	}

	public class ConfigurationBuilder {
		internal ProductCollection products = new ProductCollection();

		public static ConfigurationBuilder Instance(IPurchasingModule module) {
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type) {
			products.all.Add(new Product { definition = new ProductDefinition { id = id }, availableToPurchase = true });
			return this;
		}
	}

	public static class UnityPurchasing {
		// Set by a test's own call only: the next purchase is paid.
		public static bool nextPurchasePaid;

		// The listener gets a store holding exactly the added products.
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) {
			Store store = new Store { listener = listener, products = builder.products };
			listener.OnInitialized(store, store);
		}
	}

	class Store : IStoreController, IExtensionProvider, IAppleExtensions {
		internal IStoreListener listener;

		public ProductCollection products { get; internal set; }

		public void InitiatePurchase(string productId) {
			Product product = products.WithID(productId);
			bool paid = UnityPurchasing.nextPurchasePaid;
			UnityPurchasing.nextPurchasePaid = false;
			if (paid) {
				listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
			} else {
				listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
			}
		}

		public T GetExtension<T>() where T : IStoreExtension {
			return (T)(object)this;
		}

		// Nothing was ever paid, so nothing comes back.
		public void RestoreTransactions(Action<bool> callback) {
			Console.WriteLine("Store: restoring purchases, none to restore");
			callback(true);
		}
	}
}
