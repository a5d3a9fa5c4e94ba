namespace BrariVan.Core.BOM.Resolution
{
	using BrariVan.Core.BOM.Administration;

	/// <summary>A knowledge base topic.</summary>
	public class KnowledgeBaseType : EditableObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
