namespace BrariVan.Core.BOM.Notification
{
	using BrariVan.Core.BOM.Administration;

	/// <summary>A notification template: the subject, body and text message sent when an event occurs, for one kind of recipient.</summary>
	public class Template : EditableObject
	{
		/// <summary>The name of the event the template is for.</summary>
		public string Name { get; set; }

		/// <summary>Who receives the notification.</summary>
		public RecipientType RecipientType { get; set; }

		/// <summary>The subject (may hold content elements).</summary>
		public string Subject { get; set; }

		/// <summary>The body (may hold content elements).</summary>
		public string Body { get; set; }

		/// <summary>True to attach the request's attachments.</summary>
		public bool ShouldIncludeAttachments { get; set; }

		/// <summary>The short text message for pagers and phones.</summary>
		public string TextMessage { get; set; }

		/// <summary>True to always send the text message too.</summary>
		public bool EnableTextMessage { get; set; }
	}
}
