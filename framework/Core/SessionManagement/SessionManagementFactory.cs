namespace BrariVan.Core.SessionManagement
{
	/// <summary>Creates the session management service.</summary>
	public static class SessionManagementFactory
	{
		/// <summary>A session management service; dispose it when done.</summary>
		public static SessionManagement GetInstance()
		{
			return new SessionManagement();
		}
	}
}
