namespace BrariVan.Core.SystemNotification
{
	/// <summary>
	/// A recipient of a notification message.
	/// </summary>
	public class ToAddress
	{
		/// <summary>Creates a recipient.</summary>
		public ToAddress(string address, string name)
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
