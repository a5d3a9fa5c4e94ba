namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of VendorInfo objects.</summary>
	public class VendorInfoCollection : BOMCollection<VendorInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public VendorInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public VendorInfoCollection(IEnumerable<VendorInfo> items) : base(items) { }
	}
}
