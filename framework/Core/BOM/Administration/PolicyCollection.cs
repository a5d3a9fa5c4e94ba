namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of Policy objects.</summary>
	public class PolicyCollection : BOMCollection<Policy>
	{
		/// <summary>Creates an empty list.</summary>
		public PolicyCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public PolicyCollection(IEnumerable<Policy> items) : base(items) { }
	}
}
