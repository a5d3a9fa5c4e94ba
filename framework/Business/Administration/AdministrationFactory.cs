namespace BrariVan.Business.Administration
{
	using BrariVan.Core.Credential;

	/// <summary>
	/// Creates the administration service.
	/// </summary>
	public static class AdministrationFactory
	{
		/// <summary>The administration service for <paramref name="credentials"/>; dispose it after use.</summary>
		public static Administration GetInstance(SecurityCredentials credentials)
		{
			return new Administration(credentials);
		}
	}
}
