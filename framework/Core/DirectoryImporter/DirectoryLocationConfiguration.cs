/*
 * Loads and stores the importer's directory locations as repeated "Location" subsections of one
 * configuration section. OnLoaded turns each such subsection into a DirectoryLocation, keeping the
 * stored password text as it is, and OnSaving drops the old subsections and writes every location
 * back, so a save replaces the whole list. Save writes first and can then reset the client's cache
 * checksum for the same locator. After a load the list always holds at least one location.
 */
namespace BrariVan.Core.DirectoryImporter
{
	using BrariVan.Core.Configuration;
	using BrariVan.Core.Configuration.DirectoryImporterObjects;

	/// <summary>
	/// The stored directory locations of the importer (one subsection per location). A configuration
	/// that was never saved holds one empty LDAP location.
	/// </summary>
	public class DirectoryLocationConfiguration : ConfigurationSection
	{
		/// <summary>The name the section is stored under.</summary>
		public const string SectionName = DirectoryImporterSectionNames.Location;

		/// <summary>
		/// Name of each location's subsection; subsections with any other name are skipped on load.
		/// </summary>
		private const string LocationSection = "Location";
		private DirectoryLocationCollection _directoryLocations;

		/// <summary>Reads the stored locations.</summary>
		public DirectoryLocationConfiguration()
			: base(new ConfigurationLocator(SectionName))
		{
		}

		/// <summary>The locations.</summary>
		public DirectoryLocationCollection DirectoryLocations
		{
			get { return _directoryLocations; }
			set { _directoryLocations = value; }
		}

		/// <summary>The first location, or null when there is none.</summary>
		public DirectoryLocation FirstDirectoryLocation
		{
			get { return _directoryLocations == null || _directoryLocations.Count == 0 ? null : _directoryLocations[0]; }
		}

		/// <summary>Stores the locations; with <paramref name="resetClientCache"/> the client's cached copy is replaced too.</summary>
		public void Save(bool resetClientCache)
		{
			SaveChanges();
			if (resetClientCache)
			{
				using (global::BrariVan.Core.Configuration.Configuration configuration = ConfigurationFactory.GetInstance())
					configuration.ResetClientCacheChecksum(Locator);
			}
		}

		/// <inheritdoc/>
		protected override void OnLoaded()
		{
			_directoryLocations = new DirectoryLocationCollection();
			foreach (ConfigurationSection s in Subsections)
			{
				if (s.Name != LocationSection)
					continue;
				// The password is passed as null and set on the next line as raw text, because the
				// stored value is already encrypted and going through DecryptedPassword would
				// encrypt it a second time.
				DirectoryLocation location = new DirectoryLocation(ImportFieldSerializer.Parse(s, "DirectoryType", DirectoryType.LDAP), s.GetStringParameterValue("Location", true), s.GetStringParameterValue("UserName", true), null);
				location.Password = s.GetStringParameterValue("Password", true);
				// Replaces the constructor's choice, which came from the user name. Only the exact
				// text "True" counts as true, which is what bool.ToString writes on save; any
				// other or missing value gives false.
				location.UseAnonymousAuthentication = s.GetStringParameterValue("UseAnonymousAuthentication", true) == bool.TrueString;
				location.UserObjectClass = s.GetStringParameterValue("UserObjectClass", true);
				location.IncrementalImport = s.GetStringParameterValue("IncrementalImport", true) == bool.TrueString;
				location.IncrementalImportCookie = s.GetStringParameterValue("IncrementalImportCookie", true);
				location.UserFields = ImportFieldSerializer.ReadFields(s, "UserFields");
				location.TechnicianFields = ImportFieldSerializer.ReadFields(s, "TechnicianFields");
				location.ImportItems = ImportFieldSerializer.ReadItems(s, "ImportItems");
				_directoryLocations.Add(location);
			}
			// A section that was never saved, or was saved with no locations, still loads as one
			// empty LDAP location.
			if (_directoryLocations.Count == 0)
				_directoryLocations.Add(new DirectoryLocation(DirectoryType.LDAP, null, null, null));
		}

		/// <inheritdoc/>
		protected override void OnSaving()
		{
			// Removing every old Location subsection first stops deleted or reordered locations
			// from staying beside the rewritten ones.
			RemoveSubsections(LocationSection);
			if (_directoryLocations == null)
				return;
			foreach (DirectoryLocation location in _directoryLocations)
			{
				ConfigurationSection s = AddSubsection(LocationSection);
				s.SetParameterValue("DirectoryType", location.DirectoryType.ToString());
				s.SetParameterValue("Location", location.Location);
				s.SetParameterValue("UserName", location.UserName);
				s.SetParameterValue("Password", location.Password);
				s.SetParameterValue("UseAnonymousAuthentication", location.UseAnonymousAuthentication.ToString());
				s.SetParameterValue("UserObjectClass", location.UserObjectClass);
				s.SetParameterValue("IncrementalImport", location.IncrementalImport.ToString());
				s.SetParameterValue("IncrementalImportCookie", location.IncrementalImportCookie);
				ImportFieldSerializer.WriteFields(s, "UserFields", location.UserFields);
				ImportFieldSerializer.WriteFields(s, "TechnicianFields", location.TechnicianFields);
				ImportFieldSerializer.WriteItems(s, "ImportItems", location.ImportItems);
			}
		}
	}
}
