namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of UserLookup4Info objects.</summary>
	public class UserLookup4InfoCollection : BOMCollection<UserLookup4Info>
	{
		/// <summary>Creates an empty list.</summary>
		public UserLookup4InfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public UserLookup4InfoCollection(IEnumerable<UserLookup4Info> items) : base(items) { }
	}
}
