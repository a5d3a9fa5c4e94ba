namespace BrariVan.Core.Configuration
{
	/// <summary>
	/// Creates the configuration service.
	/// </summary>
	public static class ConfigurationFactory
	{
		/// <summary>A new configuration service; dispose it when done.</summary>
		public static Configuration GetInstance()
		{
			return new Configuration();
		}
	}
}
