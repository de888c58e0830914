// Stand-in for Unity IAP's interfaces (UnityEngine.Purchasing): the game's listener, the store
// controller it is handed, the store extensions and Apple's restore.
using System;

namespace UnityEngine.Purchasing
{
	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);
		void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IExtensionProvider
	{
		/// The store's extension of type T, or null when the store has none.
		T GetExtension<T>();
	}

	public interface IAppleExtensions
	{
		/// Restores the purchases made before, then calls back with whether it succeeded.
		void RestoreTransactions(Action<bool> callback);
	}
}
