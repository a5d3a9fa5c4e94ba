namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>The list form of a software publisher.</summary>
	public class PublisherInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
