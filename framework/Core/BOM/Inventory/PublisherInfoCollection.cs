namespace BrariVan.Core.BOM.Inventory
{
	using System.Collections.Generic;

	/// <summary>A list of PublisherInfo objects.</summary>
	public class PublisherInfoCollection : BOMCollection<PublisherInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public PublisherInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public PublisherInfoCollection(IEnumerable<PublisherInfo> items) : base(items) { }
	}
}
