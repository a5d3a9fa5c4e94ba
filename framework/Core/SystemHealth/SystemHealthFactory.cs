namespace BrariVan.Core.SystemHealth
{
	using BrariVan.Core.Credential;

	/// <summary>
	/// Creates the system health interface.
	/// </summary>
	public static class SystemHealthFactory
	{
		/// <summary>The system health interface for <paramref name="credentials"/>; dispose it when done.</summary>
		public static SystemHealth GetInstance(SecurityCredentials credentials)
		{
			return new SystemHealth(credentials);
		}
	}
}
