namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of Network objects.</summary>
	public class NetworkCollection : BOMCollection<Network>
	{
		/// <summary>Creates an empty list.</summary>
		public NetworkCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public NetworkCollection(IEnumerable<Network> items) : base(items) { }
	}
}
