namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of UserLookup2Info objects.</summary>
	public class UserLookup2InfoCollection : BOMCollection<UserLookup2Info>
	{
		/// <summary>Creates an empty list.</summary>
		public UserLookup2InfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public UserLookup2InfoCollection(IEnumerable<UserLookup2Info> items) : base(items) { }
	}
}
