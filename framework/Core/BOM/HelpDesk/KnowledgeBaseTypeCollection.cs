namespace BrariVan.Core.BOM.HelpDesk
{
	using System.Collections.Generic;
	using BrariVan.Core.BOM.Resolution;

	/// <summary>A list of KnowledgeBaseType objects.</summary>
	public class KnowledgeBaseTypeCollection : BOMCollection<KnowledgeBaseType>
	{
		/// <summary>Creates an empty list.</summary>
		public KnowledgeBaseTypeCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public KnowledgeBaseTypeCollection(IEnumerable<KnowledgeBaseType> items) : base(items) { }
	}
}
