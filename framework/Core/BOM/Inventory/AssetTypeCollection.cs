namespace BrariVan.Core.BOM.Inventory
{
	using System.Collections.Generic;

	/// <summary>A list of AssetType objects.</summary>
	public class AssetTypeCollection : BOMCollection<AssetType>
	{
		/// <summary>Creates an empty list.</summary>
		public AssetTypeCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public AssetTypeCollection(IEnumerable<AssetType> items) : base(items) { }
	}
}
