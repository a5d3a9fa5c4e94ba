namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of TechnicianInfo objects.</summary>
	public class TechnicianInfoCollection : BOMCollection<TechnicianInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public TechnicianInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public TechnicianInfoCollection(IEnumerable<TechnicianInfo> items) : base(items) { }
	}
}
