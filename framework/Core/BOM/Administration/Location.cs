namespace BrariVan.Core.BOM.Administration
{
	/// <summary>A location (site, building) that users, departments and assets belong to.</summary>
	public class Location : EditableObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
