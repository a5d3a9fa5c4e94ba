namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>The list form of an asset (a computer or other inventory item).</summary>
	public class AssetInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
