namespace BrariVan.Core.Configuration
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Connection information by connection name (case-insensitive).
	/// </summary>
	public class ConnectionInformationDictionary : Dictionary<string, ConnectionInformation>
	{
		/// <summary>Creates an empty dictionary.</summary>
		public ConnectionInformationDictionary() : base(StringComparer.OrdinalIgnoreCase) { }
	}
}
