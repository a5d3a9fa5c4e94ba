namespace BrariVan.Core.BOM.Administration
{
	/// <summary>A network (domain) that users and assets belong to.</summary>
	public class Network : EditableObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
