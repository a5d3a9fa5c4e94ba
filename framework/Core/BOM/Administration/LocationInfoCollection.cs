namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of LocationInfo objects.</summary>
	public class LocationInfoCollection : BOMCollection<LocationInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public LocationInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public LocationInfoCollection(IEnumerable<LocationInfo> items) : base(items) { }
	}
}
