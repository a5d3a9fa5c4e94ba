namespace BrariVan.Core.BOM.Notification
{
	/// <summary>A group (category) of content elements.</summary>
	public class ContentElementGroupInfo : InfoObject
	{
		/// <summary>Creates an empty group.</summary>
		public ContentElementGroupInfo() { }

		/// <summary>Creates a group shown as <paramref name="localizedName"/> (id 0: not stored).</summary>
		public ContentElementGroupInfo(string localizedName)
		{
			LocalizedName = localizedName;
		}

		/// <summary>The invariant name.</summary>
		public string Name { get; set; }

		/// <summary>The name shown.</summary>
		public string LocalizedName { get; set; }
	}
}
