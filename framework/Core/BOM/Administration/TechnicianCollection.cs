namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of Technician objects.</summary>
	public class TechnicianCollection : BOMCollection<Technician>
	{
		/// <summary>Creates an empty list.</summary>
		public TechnicianCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public TechnicianCollection(IEnumerable<Technician> items) : base(items) { }
	}
}
