namespace BrariVan.Core.BOM.Administration.NewBreeze
{
	/// <summary>The list form of a work order status.</summary>
	public class WorkOrderStatusInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
