namespace BrariVan.Core.BOM.HelpDesk
{
	using System.Collections.Generic;

	/// <summary>A list of WorkOrderTypeInfo objects.</summary>
	public class WorkOrderTypeInfoCollection : BOMCollection<WorkOrderTypeInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public WorkOrderTypeInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public WorkOrderTypeInfoCollection(IEnumerable<WorkOrderTypeInfo> items) : base(items) { }
	}
}
