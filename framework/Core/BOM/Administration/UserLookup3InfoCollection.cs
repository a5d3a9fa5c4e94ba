namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of UserLookup3Info objects.</summary>
	public class UserLookup3InfoCollection : BOMCollection<UserLookup3Info>
	{
		/// <summary>Creates an empty list.</summary>
		public UserLookup3InfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public UserLookup3InfoCollection(IEnumerable<UserLookup3Info> items) : base(items) { }
	}
}
