// Stand-in for Unity IAP's Product and ProductDefinition (UnityEngine.Purchasing): a product of the
// store, known by its id. Here the store-specific id is the id itself.
namespace UnityEngine.Purchasing
{
	public class ProductDefinition
	{
		public string id { get; private set; }
		public string storeSpecificId { get; private set; }
		public ProductType type { get; private set; }

		internal ProductDefinition(string id, ProductType type)
		{
			this.id = id;
			this.storeSpecificId = id;
			this.type = type;
		}
	}

	public class Product
	{
		public ProductDefinition definition { get; private set; }

		/// True for the products the store sells.
		public bool availableToPurchase { get; internal set; }

		/// A product the store does not know (not available to purchase), for example for a test
		/// that hands ProcessPurchase an unknown product.
		public Product(string id) : this(id, ProductType.Consumable, false)
		{
		}

		internal Product(string id, ProductType type, bool available)
		{
			definition = new ProductDefinition(id, type);
			availableToPurchase = available;
		}
	}

	/// Stand-in for Unity IAP's ProductCollection: the store's products.
	public class ProductCollection
	{
		private readonly System.Collections.Generic.List<Product> products;

		internal ProductCollection(System.Collections.Generic.List<Product> products)
		{
			this.products = products;
		}

		/// The product with that id, or null when the store has none.
		public Product WithID(string id)
		{
			foreach (Product product in products)
			{
				if (product.definition.id == id) return product;
			}
			return null;
		}
	}
}
