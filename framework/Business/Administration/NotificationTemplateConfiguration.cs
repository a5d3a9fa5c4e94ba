namespace BrariVan.Business.Administration
{
	using System;
	using System.Linq;

	using BrariVan.Core.BOM.Notification;
	using BrariVan.Core.DataAccess;

	/// <summary>
	/// The notification templates (subject, body and text message of each notification, per
	/// recipient type), read in a session.
	/// </summary>
	public class NotificationTemplateConfiguration
	{
		private readonly DBSession _session;

		/// <summary>Reads the templates in <paramref name="session"/>.</summary>
		public NotificationTemplateConfiguration(DBSession session)
		{
			_session = session;
		}

		/// <summary>
		/// The template <paramref name="templateName"/> for <paramref name="recipientType"/>; a new,
		/// empty one (saved when the session saves it) if none is stored yet.
		/// </summary>
		public Template GetTemplate(string templateName, RecipientType recipientType)
		{
			return _session.Find<Template>(t => t.RecipientType == recipientType && string.Equals(t.Name, templateName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault()
				?? new Template { Name = templateName, RecipientType = recipientType };
		}
	}
}
