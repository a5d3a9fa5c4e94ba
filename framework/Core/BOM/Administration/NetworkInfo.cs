namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The list form of a network.</summary>
	public class NetworkInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
