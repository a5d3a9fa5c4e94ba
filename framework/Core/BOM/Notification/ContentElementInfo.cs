namespace BrariVan.Core.BOM.Notification
{
	/// <summary>A content element: a field of a work order that a notification template can hold, written {NAME}.</summary>
	public class ContentElementInfo : InfoObject
	{
		/// <summary>The field name used in templates.</summary>
		public string Name { get; set; }

		/// <summary>The name shown.</summary>
		public string LocalizedName { get; set; }

		/// <summary>True when the field may be used in a subject.</summary>
		public bool IsAvailableForSubject { get; set; }

		/// <summary>The group the element belongs to.</summary>
		public ContentElementGroupInfo Group { get; set; }
	}
}
