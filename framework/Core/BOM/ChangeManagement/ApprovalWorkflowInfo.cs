namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>The list form of a change approval workflow.</summary>
	public class ApprovalWorkflowInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
