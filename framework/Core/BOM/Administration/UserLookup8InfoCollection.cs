namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of UserLookup8Info objects.</summary>
	public class UserLookup8InfoCollection : BOMCollection<UserLookup8Info>
	{
		/// <summary>Creates an empty list.</summary>
		public UserLookup8InfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public UserLookup8InfoCollection(IEnumerable<UserLookup8Info> items) : base(items) { }
	}
}
