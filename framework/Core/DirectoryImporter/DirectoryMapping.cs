namespace BrariVan.Core.DirectoryImporter
{
	/// <summary>
	/// The field mappings of users and technicians for one kind of directory.
	/// </summary>
	public class DirectoryMapping
	{
		/// <summary>Creates a mapping.</summary>
		public DirectoryMapping(DirectoryType directoryType, ImportFieldCollection userFields, ImportFieldCollection technicianFields)
		{
			DirectoryType = directoryType;
			UserFields = userFields ?? new ImportFieldCollection();
			TechnicianFields = technicianFields ?? new ImportFieldCollection();
		}

		/// <summary>The kind of directory.</summary>
		public DirectoryType DirectoryType { get; private set; }

		/// <summary>How users' fields are filled.</summary>
		public ImportFieldCollection UserFields { get; private set; }

		/// <summary>How technicians' fields are filled.</summary>
		public ImportFieldCollection TechnicianFields { get; private set; }
	}
}
