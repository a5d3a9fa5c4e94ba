namespace BrariVan.Core.BOM.Inventory
{
	using BrariVan.Core.BOM.Administration;

	/// <summary>An asset type.</summary>
	public class AssetType : EditableObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
