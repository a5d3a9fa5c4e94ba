namespace BrariVan.Core.BOM.Administration
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>A list of DepartmentNumberInfo objects.</summary>
	public class DepartmentNumberInfoCollection : BOMCollection<DepartmentNumberInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public DepartmentNumberInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public DepartmentNumberInfoCollection(IEnumerable<DepartmentNumberInfo> items) : base(items) { }

		/// <summary>The department number <paramref name="number"/> (case-insensitive), or null.</summary>
		public DepartmentNumberInfo FindDepartmentNumberInfoByNumber(string number)
		{
			return this.FirstOrDefault(d => string.Equals(d.Number, number, StringComparison.OrdinalIgnoreCase));
		}
	}
}
