namespace BrariVan.Core.BOM.HelpDesk
{
	using System.Collections.Generic;
	using BrariVan.Core.BOM.Resolution;

	/// <summary>A list of SolutionInfo objects.</summary>
	public class SolutionInfoCollection : BOMCollection<SolutionInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public SolutionInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public SolutionInfoCollection(IEnumerable<SolutionInfo> items) : base(items) { }
	}
}
