namespace BrariVan.Core.Licensing
{
	using BrariVan.Core.Credential;

	/// <summary>Creates the licensing service.</summary>
	public static class LicensingFactory
	{
		/// <summary>A licensing service for <paramref name="credentials"/> (may be null); dispose it when done.</summary>
		public static Licensing GetInstance(SecurityCredentials credentials)
		{
			return new Licensing(credentials);
		}
	}
}
