namespace BrariVan.Core.BOM.HelpDesk
{
	using System.Collections.Generic;

	/// <summary>A list of WorkOrderNoteCategory objects.</summary>
	public class TechnicianWorkOrderNoteCategoryCollection : BOMCollection<WorkOrderNoteCategory>
	{
		/// <summary>Creates an empty list.</summary>
		public TechnicianWorkOrderNoteCategoryCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public TechnicianWorkOrderNoteCategoryCollection(IEnumerable<WorkOrderNoteCategory> items) : base(items) { }
	}
}
