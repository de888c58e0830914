// Stand-in for Unity IAP's StandardPurchasingModule and ConfigurationBuilder
// (UnityEngine.Purchasing): the builder collects the products the game sells.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public class StandardPurchasingModule
	{
		private static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

		private StandardPurchasingModule()
		{
		}

		public static StandardPurchasingModule Instance()
		{
			return instance;
		}
	}

	public class ConfigurationBuilder
	{
		internal readonly List<Product> products = new List<Product>();

		private ConfigurationBuilder()
		{
		}

		public static ConfigurationBuilder Instance(StandardPurchasingModule module)
		{
			return new ConfigurationBuilder();
		}

		/// Declares a product to sell; a second one with the same id is ignored.
		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			foreach (Product product in products)
			{
				if (product.definition.id == id) return this;
			}
			products.Add(new Product(id, type, true));
			return this;
		}
	}
}
