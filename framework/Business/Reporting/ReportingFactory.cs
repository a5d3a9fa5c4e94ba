namespace BrariVan.Business.Reporting
{
	using BrariVan.Core.Credential;

	/// <summary>
	/// Creates the reporting service.
	/// </summary>
	public static class ReportingFactory
	{
		/// <summary>The reporting service for <paramref name="credentials"/>; dispose it after use.</summary>
		public static Reporting GetInstance(SecurityCredentials credentials)
		{
			return new Reporting();
		}
	}
}
