namespace BrariVan.Core.BOM.ChangeManagement
{
	using System.Collections.Generic;

	/// <summary>A list of ApprovalWorkflowInfo objects.</summary>
	public class ApprovalWorkflowInfoCollection : BOMCollection<ApprovalWorkflowInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public ApprovalWorkflowInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public ApprovalWorkflowInfoCollection(IEnumerable<ApprovalWorkflowInfo> items) : base(items) { }
	}
}
