namespace BrariVan.Core.BOM
{
	using System;

	/// <summary>An e-mail address.</summary>
	public class EmailContact
	{
		/// <summary>The address.</summary>
		public string Address { get; set; }
	}
}
