namespace BrariVan.Core.BOM.HelpDesk
{
	using System.Collections.Generic;

	/// <summary>A list of WorkOrderNoteCategory objects.</summary>
	public class ResolutionWorkOrderNoteCategoryCollection : BOMCollection<WorkOrderNoteCategory>
	{
		/// <summary>Creates an empty list.</summary>
		public ResolutionWorkOrderNoteCategoryCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public ResolutionWorkOrderNoteCategoryCollection(IEnumerable<WorkOrderNoteCategory> items) : base(items) { }
	}
}
