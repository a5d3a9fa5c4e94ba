namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of UserLookup6Info objects.</summary>
	public class UserLookup6InfoCollection : BOMCollection<UserLookup6Info>
	{
		/// <summary>Creates an empty list.</summary>
		public UserLookup6InfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public UserLookup6InfoCollection(IEnumerable<UserLookup6Info> items) : base(items) { }
	}
}
