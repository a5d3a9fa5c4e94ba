namespace BrariVan.Core.BOM.HelpDesk
{
	using System.Collections.Generic;
	using BrariVan.Core.BOM.Administration.NewBreeze;

	/// <summary>A list of WorkOrderStatusInfo objects.</summary>
	public class WorkOrderStatusInfoCollection : BOMCollection<WorkOrderStatusInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public WorkOrderStatusInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public WorkOrderStatusInfoCollection(IEnumerable<WorkOrderStatusInfo> items) : base(items) { }
	}
}
