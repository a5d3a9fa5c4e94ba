namespace BrariVan.Core.BOM.SoftwareLicensing
{
	using System.Collections.Generic;

	/// <summary>A list of SoftwareLicenseTypeInfo objects.</summary>
	public class SoftwareLicenseTypeInfoCollection : BOMCollection<SoftwareLicenseTypeInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public SoftwareLicenseTypeInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public SoftwareLicenseTypeInfoCollection(IEnumerable<SoftwareLicenseTypeInfo> items) : base(items) { }
	}
}
