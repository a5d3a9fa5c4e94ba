namespace BrariVan.Core.BOM.HelpDesk
{
	using System.Collections.Generic;
	using BrariVan.Core.BOM.SystemHealth;

	/// <summary>A list of EmailMonitorAddressInfo objects.</summary>
	public class EmailMonitorAddressInfoCollection : BOMCollection<EmailMonitorAddressInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public EmailMonitorAddressInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public EmailMonitorAddressInfoCollection(IEnumerable<EmailMonitorAddressInfo> items) : base(items) { }
	}
}
