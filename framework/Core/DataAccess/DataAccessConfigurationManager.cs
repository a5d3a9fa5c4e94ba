namespace BrariVan.Core.DataAccess
{
	using BrariVan.Core.Configuration;

	/// <summary>Reads the data access configuration sections.</summary>
	public class DataAccessConfigurationManager
	{
		internal DataAccessConfigurationManager()
		{
		}

		/// <summary>The database connections (read anew on each call).</summary>
		public ConnectionInformationConfiguration ConnectionInformationConfiguration
		{
			get { return new ConnectionInformationConfiguration(); }
		}
	}
}
