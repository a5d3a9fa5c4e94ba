namespace BrariVan.Core.BOM.Resolution
{
	/// <summary>The list form of a knowledge base solution.</summary>
	public class SolutionInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
