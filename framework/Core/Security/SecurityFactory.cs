namespace BrariVan.Core.Security
{
	using BrariVan.Core.Credential;

	/// <summary>Creates the security service.</summary>
	public static class SecurityFactory
	{
		/// <summary>A security service for managing roles; dispose it when done.</summary>
		public static Security GetInstance()
		{
			return new Security(null);
		}

		/// <summary>A security service that answers for the technician <paramref name="credentials"/> name.</summary>
		public static Security GetInstance(SecurityCredentials credentials)
		{
			return new Security(new AuthorizationContext(credentials));
		}
	}
}
