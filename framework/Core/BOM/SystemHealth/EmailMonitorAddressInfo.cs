namespace BrariVan.Core.BOM.SystemHealth
{
	/// <summary>The list form of a mailbox the e-mail monitor reads.</summary>
	public class EmailMonitorAddressInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
