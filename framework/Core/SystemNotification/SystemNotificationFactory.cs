namespace BrariVan.Core.SystemNotification
{
	using BrariVan.Core.Credential;

	/// <summary>
	/// Creates the notification service.
	/// </summary>
	public static class SystemNotificationFactory
	{
		/// <summary>The notification service for <paramref name="credentials"/> (may be null); dispose it when done.</summary>
		public static SystemNotification GetInstance(SecurityCredentials credentials)
		{
			return new SystemNotification(credentials);
		}
	}
}
