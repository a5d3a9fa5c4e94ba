namespace BrariVan.Core.BOM
{
	using System;

	/// <summary>Where text messages (e-mail to a pager or phone) are sent.</summary>
	public class TextMessageContact
	{
		/// <summary>The e-mail address of the pager or phone.</summary>
		public string EmailAddress { get; set; }

		/// <summary>The longest message the device takes.</summary>
		public int MaxMessageLength { get; set; }
	}
}
