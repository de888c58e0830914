// Stand-in for Unity IAP's UnityPurchasing and the store behind it (UnityEngine.Purchasing).
// Initialize sets the store up at once with the builder's products and hands the listener a
// controller. A purchase is answered unpaid (OnPurchaseFailed, PaymentDeclined) unless a test has
// set StandInStore.ApprovePurchases, and then the listener's ProcessPurchase is called.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	/// Not Unity's: the stand-in store's own switch. False by default: no purchase is paid. Only a
	/// test sets it, to act as a buyer whose payment goes through.
	public static class StandInStore
	{
		public static bool ApprovePurchases;
	}

	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			if (builder.products.Count == 0)
			{
				listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
				return;
			}
			var controller = new StandInStoreController(listener, new List<Product>(builder.products));
			listener.OnInitialized(controller, new StandInExtensionProvider());
		}
	}

	internal sealed class StandInStoreController : IStoreController
	{
		private readonly IStoreListener listener;

		public ProductCollection products { get; private set; }

		internal StandInStoreController(IStoreListener listener, List<Product> products)
		{
			this.listener = listener;
			this.products = new ProductCollection(products);
		}

		public void InitiatePurchase(Product product)
		{
			if (product == null)
			{
				Debug.Log("Store: InitiatePurchase of no product ignored");
				return;
			}
			Product sold = products.WithID(product.definition.id);
			if (sold == null || !sold.availableToPurchase)
			{
				listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
				return;
			}
			if (!StandInStore.ApprovePurchases)
			{
				Debug.Log("Store: payment for " + sold.definition.id + " not made");
				listener.OnPurchaseFailed(sold, PurchaseFailureReason.PaymentDeclined);
				return;
			}
			Debug.Log("Store: payment for " + sold.definition.id + " approved");
			PurchaseProcessingResult result = listener.ProcessPurchase(new PurchaseEventArgs(sold));
			Debug.Log("Store: ProcessPurchase for " + sold.definition.id + " returned " + result);
		}
	}

	internal sealed class StandInExtensionProvider : IExtensionProvider
	{
		private readonly object[] extensions = { new StandInAppleExtensions() };

		public T GetExtension<T>()
		{
			foreach (object extension in extensions)
			{
				if (extension is T found) return found;
			}
			return default(T);
		}
	}

	internal sealed class StandInAppleExtensions : IAppleExtensions
	{
		public void RestoreTransactions(Action<bool> callback)
		{
			Debug.Log("Store: RestoreTransactions restored nothing (no earlier purchases)");
			if (callback != null) callback(true);
		}
	}
}
