namespace BrariVan.Core.BOM.HelpDesk
{
	using System.Collections.Generic;

	/// <summary>A list of WorkOrderType objects.</summary>
	public class WorkOrderTypeCollection : BOMCollection<WorkOrderType>
	{
		/// <summary>Creates an empty list.</summary>
		public WorkOrderTypeCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public WorkOrderTypeCollection(IEnumerable<WorkOrderType> items) : base(items) { }
	}
}
