// Stand-in for Unity IAP (UnityEngine.Purchasing), a billing service: the store initializes with the
// builder's products, and a purchase answers unpaid (OnPurchaseFailed). Only a test's own call to
// UnityPurchasing.PayForTest makes it pay, through ProcessPurchase.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable,
		NonConsumable,
	}

	public enum PurchaseProcessingResult
	{
		Complete,
	}

	public enum PurchaseFailureReason
	{
		PaymentDeclined,
	}

	public enum InitializationFailureReason
	{
		PurchasingUnavailable,
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);

		void OnInitializeFailed(InitializationFailureReason error);

		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);

		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }

		void InitiatePurchase(Product product);
	}

	public interface IExtensionProvider
	{
	}

	public interface IPurchasingModule
	{
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance()
		{
			return new StandardPurchasingModule();
		}
	}

	public class ProductDefinition
	{
		public string id;
	}

	public class Product
	{
		public ProductDefinition definition;
		/// <summary>
		/// Every product is availableToPurchase in this stub, while Unity IAP sets the flag from
		/// the store's product data.
		/// </summary>
		public bool availableToPurchase;
	}

	public class ProductCollection
	{
		internal readonly List<Product> all = new List<Product>();

		public Product WithID(string id)
		{
			return all.Find(p => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct;
	}

	public class ConfigurationBuilder
	{
		internal readonly ProductCollection products = new ProductCollection();

		public static ConfigurationBuilder Instance(IPurchasingModule first)
		{
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.all.Add(new Product { definition = new ProductDefinition { id = id }, availableToPurchase = true });
			return this;
		}
	}

	public static class UnityPurchasing
	{
		static bool pays;

		/// <summary>For a test's own call only: purchases pay until the engine is reset.</summary>
		public static void PayForTest()
		{
			pays = true;
		}

		internal static void Reset()
		{
			pays = false;
		}

		/// <summary>
		/// OnInitialized is called before Initialize returns. Unity IAP answers asynchronously
		/// after querying the store and may call OnInitializeFailed instead; this stub never calls
		/// it.
		/// </summary>
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			listener.OnInitialized(new Store { listener = listener, products = builder.products }, new Extensions());
		}

		class Extensions : IExtensionProvider
		{
		}

		class Store : IStoreController
		{
			internal IStoreListener listener;

			public ProductCollection products { get; internal set; }

			public void InitiatePurchase(Product product)
			{
				if (pays)
				{
					EngineHost.Log("Purchase paid: " + product.definition.id);
					listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
				}
				else
				{
					EngineHost.Log("Purchase failed: " + product.definition.id + " (unpaid)");
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				}
			}
		}
	}
}
