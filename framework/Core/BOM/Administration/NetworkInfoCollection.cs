namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of NetworkInfo objects.</summary>
	public class NetworkInfoCollection : BOMCollection<NetworkInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public NetworkInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public NetworkInfoCollection(IEnumerable<NetworkInfo> items) : base(items) { }
	}
}
