namespace BrariVan.Core.DirectoryImporter
{
	using BrariVan.Core.Configuration;
	using BrariVan.Core.ServiceManagement;

	/// <summary>
	/// Reads the directory importer's configuration sections from the store.
	/// </summary>
	public class DirectoryImporterConfigurationManager
	{
		/// <summary>The directory locations.</summary>
		public DirectoryLocationConfiguration LocationConfiguration
		{
			get { return new DirectoryLocationConfiguration(); }
		}

		/// <summary>The default field mappings of each kind of directory.</summary>
		public DirectoryMappingConfiguration DefaultMappingConfiguration
		{
			get { return new DirectoryMappingConfiguration(); }
		}

		/// <summary>The schedule of the directory importer monitor.</summary>
		public MonitorScheduleConfiguration MonitorScheduleConfiguration
		{
			get { return new MonitorScheduleConfiguration(ServicesNames.DirectoryImporterMonitor); }
		}
	}
}
