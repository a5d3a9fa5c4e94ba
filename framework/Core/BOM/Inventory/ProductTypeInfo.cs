namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>The list form of a product type.</summary>
	public class ProductTypeInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
