namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The list form of a request priority.</summary>
	public class PriorityInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
