namespace BrariVan.Core.BOM
{
	using System.Collections.Generic;

	/// <summary>A list of object ids.</summary>
	public class IdCollection : List<int>
	{
		/// <summary>Creates an empty list.</summary>
		public IdCollection() { }

		/// <summary>Creates a list holding <paramref name="ids"/>.</summary>
		public IdCollection(IEnumerable<int> ids) : base(ids) { }
	}
}
