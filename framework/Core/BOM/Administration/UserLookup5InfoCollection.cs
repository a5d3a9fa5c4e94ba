namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of UserLookup5Info objects.</summary>
	public class UserLookup5InfoCollection : BOMCollection<UserLookup5Info>
	{
		/// <summary>Creates an empty list.</summary>
		public UserLookup5InfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public UserLookup5InfoCollection(IEnumerable<UserLookup5Info> items) : base(items) { }
	}
}
