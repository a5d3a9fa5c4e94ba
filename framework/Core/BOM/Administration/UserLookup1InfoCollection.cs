namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of UserLookup1Info objects.</summary>
	public class UserLookup1InfoCollection : BOMCollection<UserLookup1Info>
	{
		/// <summary>Creates an empty list.</summary>
		public UserLookup1InfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public UserLookup1InfoCollection(IEnumerable<UserLookup1Info> items) : base(items) { }
	}
}
