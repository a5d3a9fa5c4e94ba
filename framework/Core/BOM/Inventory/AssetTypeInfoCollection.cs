namespace BrariVan.Core.BOM.Inventory
{
	using System.Collections.Generic;

	/// <summary>A list of AssetTypeInfo objects.</summary>
	public class AssetTypeInfoCollection : BOMCollection<AssetTypeInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public AssetTypeInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public AssetTypeInfoCollection(IEnumerable<AssetTypeInfo> items) : base(items) { }
	}
}
