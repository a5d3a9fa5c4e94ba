namespace BrariVan.Core.BOM.Administration
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>A list of DepartmentInfo objects.</summary>
	public class DepartmentInfoCollection : BOMCollection<DepartmentInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public DepartmentInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public DepartmentInfoCollection(IEnumerable<DepartmentInfo> items) : base(items) { }

		/// <summary>The department named <paramref name="name"/> (case-insensitive), or null.</summary>
		public DepartmentInfo FindDepartmentInfoByName(string name)
		{
			return this.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>The first department with the number <paramref name="number"/> (case-insensitive), or null.</summary>
		public DepartmentInfo FindDepartmentInfoByNumber(string number)
		{
			return this.FirstOrDefault(d => string.Equals(d.Number, number, StringComparison.OrdinalIgnoreCase));
		}
	}
}
