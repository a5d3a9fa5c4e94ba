namespace BrariVan.Core.BOM.Administration
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>A list of LicenseTypeInfo objects.</summary>
	public class LicenseTypeInfoCollection : BOMCollection<LicenseTypeInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public LicenseTypeInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public LicenseTypeInfoCollection(IEnumerable<LicenseTypeInfo> items) : base(items) { }

		/// <summary>The licence type <paramref name="value"/>, or null when the list doesn't hold it.</summary>
		public LicenseTypeInfo this[LicenseTypeValue value]
		{
			get { return this.FirstOrDefault(l => l.Value == value); }
		}
	}
}
