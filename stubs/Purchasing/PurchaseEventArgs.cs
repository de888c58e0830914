// Stand-in for Unity IAP's PurchaseEventArgs (UnityEngine.Purchasing): what ProcessPurchase is told.
namespace UnityEngine.Purchasing
{
	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; private set; }

		public PurchaseEventArgs(Product purchasedProduct)
		{
			this.purchasedProduct = purchasedProduct;
		}
	}
}
