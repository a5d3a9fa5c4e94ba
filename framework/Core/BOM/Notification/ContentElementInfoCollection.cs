namespace BrariVan.Core.BOM.Notification
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>A list of ContentElementInfo objects.</summary>
	public class ContentElementInfoCollection : BOMCollection<ContentElementInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public ContentElementInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public ContentElementInfoCollection(IEnumerable<ContentElementInfo> items) : base(items) { }

		/// <summary>The item named <paramref name="name"/> (case-insensitive), or null.</summary>
		public ContentElementInfo FindContentElementInfoByName(string name)
		{
			return this.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
		}
	}
}
