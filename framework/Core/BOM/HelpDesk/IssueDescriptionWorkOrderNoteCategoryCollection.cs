namespace BrariVan.Core.BOM.HelpDesk
{
	using System.Collections.Generic;

	/// <summary>A list of WorkOrderNoteCategory objects.</summary>
	public class IssueDescriptionWorkOrderNoteCategoryCollection : BOMCollection<WorkOrderNoteCategory>
	{
		/// <summary>Creates an empty list.</summary>
		public IssueDescriptionWorkOrderNoteCategoryCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public IssueDescriptionWorkOrderNoteCategoryCollection(IEnumerable<WorkOrderNoteCategory> items) : base(items) { }
	}
}
