namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of PolicyInfo objects.</summary>
	public class PolicyInfoCollection : BOMCollection<PolicyInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public PolicyInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public PolicyInfoCollection(IEnumerable<PolicyInfo> items) : base(items) { }
	}
}
