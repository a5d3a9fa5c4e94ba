namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of UserLookup7Info objects.</summary>
	public class UserLookup7InfoCollection : BOMCollection<UserLookup7Info>
	{
		/// <summary>Creates an empty list.</summary>
		public UserLookup7InfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public UserLookup7InfoCollection(IEnumerable<UserLookup7Info> items) : base(items) { }
	}
}
