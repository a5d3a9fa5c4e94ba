namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>The list form of an asset type.</summary>
	public class AssetTypeInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
