namespace BrariVan.Core.BOM.SoftwareLicensing
{
	using System.Collections.Generic;

	/// <summary>A list of SoftwareLicenseSourceTypeInfo objects.</summary>
	public class SoftwareLicenseSourceTypeInfoCollection : BOMCollection<SoftwareLicenseSourceTypeInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public SoftwareLicenseSourceTypeInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public SoftwareLicenseSourceTypeInfoCollection(IEnumerable<SoftwareLicenseSourceTypeInfo> items) : base(items) { }
	}
}
