namespace BrariVan.Core.BOM.Inventory
{
	using System.Collections.Generic;

	/// <summary>A list of ProductTypeInfo objects.</summary>
	public class ProductTypeInfoCollection : BOMCollection<ProductTypeInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public ProductTypeInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public ProductTypeInfoCollection(IEnumerable<ProductTypeInfo> items) : base(items) { }
	}
}
