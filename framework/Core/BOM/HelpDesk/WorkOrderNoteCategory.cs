namespace BrariVan.Core.BOM.HelpDesk
{
	using BrariVan.Core.BOM.Administration;

	/// <summary>A category of work order notes (issue description, technician or resolution notes).</summary>
	public class WorkOrderNoteCategory : EditableObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
