namespace BrariVan.Core.BOM.ChangeManagement
{
	using BrariVan.Core.BOM.Administration;

	/// <summary>A change management policy.</summary>
	public class ChangeManagementPolicy : EditableObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
