namespace BrariVan.Core.BOM.HelpDesk
{
	using BrariVan.Core.BOM.Administration;

	/// <summary>A work order type (with its parent types, subtypes and categories).</summary>
	public class WorkOrderType : EditableObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
