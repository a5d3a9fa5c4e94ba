namespace BrariVan.Core.BOM.Administration
{
	/// <summary>A vendor that supplies products or services.</summary>
	public class Vendor : EditableObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
