namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The list form of a vendor.</summary>
	public class VendorInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
