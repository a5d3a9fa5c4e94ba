namespace BrariVan.Core.BOM
{
	using System;

	/// <summary>A fax number.</summary>
	public class FaxContact
	{
		/// <summary>The number.</summary>
		public string Number { get; set; }
	}
}
