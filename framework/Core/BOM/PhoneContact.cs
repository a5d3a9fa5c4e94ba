namespace BrariVan.Core.BOM
{
	using System;

	/// <summary>A telephone number of a person or department.</summary>
	public class PhoneContact
	{
		/// <summary>The number.</summary>
		public string Number { get; set; }

		/// <summary>The extension.</summary>
		public string Extension { get; set; }
	}
}
