namespace BrariVan.Business.ChangeManagement
{
	using BrariVan.Core.Credential;

	/// <summary>
	/// Creates the change management service.
	/// </summary>
	public static class ChangeManagementFactory
	{
		/// <summary>The change management service for <paramref name="credentials"/>; dispose it after use.</summary>
		public static ChangeManagement GetInstance(SecurityCredentials credentials)
		{
			return new ChangeManagement();
		}
	}
}
