namespace BrariVan.Core.SystemNotification
{
	using System;
	using BrariVan.Core.BOM.Notification;
	using Message = BrariVan.Core.BOM.Notification.Message;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;
	using Stubs.Database;

	/// <summary>
	/// The notification service: reads recorded messages back and lists the content elements
	/// (work order fields) that notification templates can hold.
	/// </summary>
	public class SystemNotification : IDisposable
	{
		private bool _disposed;

		/// <summary>Use <see cref="SystemNotificationFactory.GetInstance"/>.</summary>
		internal SystemNotification(SecurityCredentials credentials)
		{
			Credentials = credentials;
		}

		/// <summary>The credentials the service was created for; may be null.</summary>
		public SecurityCredentials Credentials { get; private set; }

		/// <summary>The message recorded as <paramref name="messageId"/> with its status, or null when there is none.</summary>
		public Message GetNotificationMessage(int messageId)
		{
			CheckNotDisposed();
			Record record = ObjectStore.Current.Get(Email.TableName, messageId);
			return record == null ? null : Email.Read(record);
		}

		/// <summary>The content elements a message subject can hold.</summary>
		public ContentElementInfoCollection FindContentElementInfosAvailableForSubject(DBSession session)
		{
			CheckNotDisposed();
			ContentElementInfoCollection result = new ContentElementInfoCollection();
			foreach (ContentElementInfo info in session.Find<ContentElementInfo>(e => e.IsAvailableForSubject))
				result.Add(info);
			return result;
		}

		/// <summary>The content elements a message body can hold (all of them).</summary>
		public ContentElementInfoCollection FindContentElementInfosAvailableForBody(DBSession session)
		{
			CheckNotDisposed();
			ContentElementInfoCollection result = new ContentElementInfoCollection();
			foreach (ContentElementInfo info in session.Find<ContentElementInfo>())
				result.Add(info);
			return result;
		}

		/// <summary>Every group of content elements.</summary>
		public ContentElementGroupInfoCollection FindAllContentElementGroupInfos(DBSession session)
		{
			CheckNotDisposed();
			ContentElementGroupInfoCollection result = new ContentElementGroupInfoCollection();
			foreach (ContentElementGroupInfo info in session.Find<ContentElementGroupInfo>())
				result.Add(info);
			return result;
		}

		/// <summary>Ends the use of the service.</summary>
		public void Dispose()
		{
			_disposed = true;
		}

		private void CheckNotDisposed()
		{
			if (_disposed)
				throw new ObjectDisposedException(GetType().Name);
		}
	}
}
