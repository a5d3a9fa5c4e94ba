namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of PriorityInfo objects.</summary>
	public class PriorityInfoCollection : BOMCollection<PriorityInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public PriorityInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public PriorityInfoCollection(IEnumerable<PriorityInfo> items) : base(items) { }
	}
}
