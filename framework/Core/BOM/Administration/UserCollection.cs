namespace BrariVan.Core.BOM.Administration
{
	using System.Collections.Generic;

	/// <summary>A list of User objects.</summary>
	public class UserCollection : BOMCollection<User>
	{
		/// <summary>Creates an empty list.</summary>
		public UserCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public UserCollection(IEnumerable<User> items) : base(items) { }
	}
}
