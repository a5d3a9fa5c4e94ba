namespace BrariVan.Core.BOM.Notification
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>A list of ContentElementGroupInfo objects.</summary>
	public class ContentElementGroupInfoCollection : BOMCollection<ContentElementGroupInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public ContentElementGroupInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public ContentElementGroupInfoCollection(IEnumerable<ContentElementGroupInfo> items) : base(items) { }

		/// <summary>The item named <paramref name="name"/> (case-insensitive), or null.</summary>
		public ContentElementGroupInfo FindContentElementGroupInfoByName(string name)
		{
			return this.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
		}
	}
}
