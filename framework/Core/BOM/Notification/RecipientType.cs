namespace BrariVan.Core.BOM.Notification
{
	/// <summary>Who a notification template is for.</summary>
	public enum RecipientType
	{
		/// <summary>A person (technician or user): can also get a text message.</summary>
		Person = 0,

		/// <summary>A group address (a mailbox or distribution list).</summary>
		Group = 1
	}
}
