namespace BrariVan.Core.ServiceManagement
{
	using BrariVan.Core.Credential;

	/// <summary>
	/// Creates the service management interface.
	/// </summary>
	public static class ServiceManagementFactory
	{
		/// <summary>The service management for <paramref name="credentials"/>; dispose it when done.</summary>
		public static ServiceManagement GetInstance(SecurityCredentials credentials)
		{
			return new ServiceManagement(credentials);
		}
	}
}
