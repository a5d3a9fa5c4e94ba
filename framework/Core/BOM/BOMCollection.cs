namespace BrariVan.Core.BOM
{
	using System.Collections.Generic;

	/// <summary>A bindable list of business objects of one type.</summary>
	public class BOMCollection<T> : BindingCollection<T>, IBOMCollection
	{
		/// <summary>Creates an empty collection.</summary>
		public BOMCollection() { }

		/// <summary>Creates a collection holding <paramref name="items"/>.</summary>
		public BOMCollection(IEnumerable<T> items) : base(items) { }
	}
}
