// Stand-in for Unity IAP's enums (UnityEngine.Purchasing): the kinds of product, the answer a
// listener gives to a purchase, and why a purchase or the store's initialisation failed.
namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable
	}

	public enum PurchaseProcessingResult
	{
		Complete
	}

	public enum PurchaseFailureReason
	{
		/// The product is not sold by this store (or not available to buy).
		ProductUnavailable,
		/// The payment was not made.
		PaymentDeclined
	}

	public enum InitializationFailureReason
	{
		/// The builder declared no products.
		NoProductsAvailable
	}
}
