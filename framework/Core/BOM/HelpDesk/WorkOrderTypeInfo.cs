namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>The list form of a work order type.</summary>
	public class WorkOrderTypeInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
