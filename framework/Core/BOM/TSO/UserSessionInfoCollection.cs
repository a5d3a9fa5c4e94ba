namespace BrariVan.Core.BOM.TSO
{
	using System.Collections.Generic;
	using BrariVan.Core.BOM.Administration;

	/// <summary>A list of UserSessionInfo objects.</summary>
	public class UserSessionInfoCollection : BOMCollection<UserSessionInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public UserSessionInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public UserSessionInfoCollection(IEnumerable<UserSessionInfo> items) : base(items) { }
	}
}
