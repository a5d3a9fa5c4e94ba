namespace BrariVan.Core.SystemNotification
{
	/// <summary>
	/// The sender of a notification message.
	/// </summary>
	public class FromAddress
	{
		/// <summary>Creates a sender.</summary>
		public FromAddress(string address, string name)
		{
			Address = address;
			Name = name;
		}

		/// <summary>The e-mail address.</summary>
		public string Address { get; set; }

		/// <summary>The display name; may be null.</summary>
		public string Name { get; set; }
	}
}
