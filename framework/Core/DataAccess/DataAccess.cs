namespace BrariVan.Core.DataAccess
{
	/// <summary>The data access component's entry point for its configuration.</summary>
	public static class DataAccess
	{
		private static readonly DataAccessConfigurationManager _configurationManager = new DataAccessConfigurationManager();

		/// <summary>Reads the data access configuration sections.</summary>
		public static DataAccessConfigurationManager ConfigurationManager
		{
			get { return _configurationManager; }
		}
	}
}
