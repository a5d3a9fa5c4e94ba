/*
 * Holds the directory importer's configuration in static fields that every panel instance and
 * derived class share, and loads it lazily. ConfigurationManager creates the manager, and
 * LocationConfiguration fetches the configuration from it and makes sure at least one LDAP
 * location exists. DirectoryLocation takes the first location, then fills in a missing LDAP domain
 * and default field mappings. Each of these fix-ups sets the shared IsConfigurationDirty flag.
 * SaveLocationConfiguration raises BeforeSave first, writes only when the flag is dirty and a
 * location has been loaded, then clears the flag. Dispose drops all cached state, so the next
 * access reloads it.
 */
using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.ServiceManagement;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class DirectoryImporterConfigurationPanel : BrariVanConfigurationPanel
	{
		private static DirectoryLocation _directoryLocation;
		private static DirectoryLocationConfiguration _locationConfiguration;
		private static DirectoryImporterConfigurationManager _configurationManager;

		#region Events
		protected static event EventHandler BeforeSave;
		protected static event EventHandler AfterUpdate;
		#endregion

		#region Properties
		public static DirectoryLocation DirectoryLocation
		{
			get
			{
				// Get the top most DirectoryLocation
				if (_directoryLocation == null && TDE.IsRunning)
				{
					// Going through LocationConfiguration guarantees that the collection holds at
					// least one location.
					_directoryLocation = LocationConfiguration.FirstDirectoryLocation;

					// If there is no subdomain, populate with the server's domain
					if (_directoryLocation.DirectoryType == DirectoryType.LDAP
					    && ValueUtility.IsEmptyOrNullString(_directoryLocation.Location))
					{
						// GetServerDomainName returns null when the monitor does not report the
						// value. The location may then stay empty, but the flag is still marked
						// dirty.
						_directoryLocation.Location = GetServerDomainName();
						IsConfigurationDirty = true;
					}

					// Populate the default user and technician mappings if no mappings are present
					PopulateDefaultFieldMappings(_directoryLocation);
				}
				return _directoryLocation;
			}

			set { _directoryLocation = value; }
		}

		public static DirectoryLocationConfiguration LocationConfiguration
		{
			get
			{
				if (_locationConfiguration == null)
				{
					_locationConfiguration = ConfigurationManager.LocationConfiguration;

					if (_locationConfiguration.DirectoryLocations == null)
					{
						_locationConfiguration.DirectoryLocations = new DirectoryLocationCollection();
						DirectoryImporterConfigurationPanel.IsConfigurationDirty = true;
					}

					// A configuration with no locations gets one empty LDAP location, so
					// DirectoryLocation has a first entry to take.
					if (_locationConfiguration.DirectoryLocations.Count == 0)
					{
						_locationConfiguration.DirectoryLocations.Add(new DirectoryLocation(DirectoryType.LDAP, null, null, null));
						DirectoryImporterConfigurationPanel.IsConfigurationDirty = true;
					}
				}
				return _locationConfiguration;
			}
			set { _locationConfiguration = value; }
		}

		public static DirectoryImporterConfigurationManager ConfigurationManager
		{
			get
			{
				if (_configurationManager == null)
				{
					_configurationManager = new DirectoryImporterConfigurationManager();
				}
				return _configurationManager;
			}
		}

		protected BrariVanForm AdminConsoleForm
		{
			get { return (BrariVanForm)AdministrationConsole; }
		}

		/// <summary>
		/// This flag is not persisted. Any form that is derived from this class
		/// can set this flag.  By default, it is not dirty. 
		/// </summary>
		protected static bool IsConfigurationDirty { get; set; }
		#endregion
		#region Constructor
		static DirectoryImporterConfigurationPanel()
		{
			DirectoryImporterConfigurationPanel.IsConfigurationDirty = false;
		}
		#endregion
		#region Static Methods
		/// <summary>
		/// Nothing is written if the configuration was never loaded. The dirty flag is cleared in
		/// every case, including when nothing was saved.
		/// </summary>
		public static void SaveLocationConfiguration()
		{
			if (DirectoryImporterConfigurationPanel._locationConfiguration != null)
			{
				// Raised before the dirty test so that BeforeSave handlers can copy their edits
				// and set IsConfigurationDirty in time for this save.
				DirectoryImporterConfigurationPanel.PrepareSave();

				if (DirectoryImporterConfigurationPanel.IsConfigurationDirty
				    && DirectoryImporterConfigurationPanel._directoryLocation != null)
				{
					// The incremental import cookie is cleared only when a changed configuration
					// is written.
					DirectoryImporterConfigurationPanel._directoryLocation.IncrementalImportCookie = null;
					DirectoryImporterConfigurationPanel._locationConfiguration.Save(true);
				}
			}
			DirectoryImporterConfigurationPanel.IsConfigurationDirty = false;
		}

		public static void PrepareSave()
		{
			if (DirectoryImporterConfigurationPanel.BeforeSave != null)
			{
				DirectoryImporterConfigurationPanel.BeforeSave(null, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Only raises AfterUpdate. The cached static fields are left as they are.
		/// </summary>
		protected void ReloadConfiguration()
		{
			if (DirectoryImporterConfigurationPanel.AfterUpdate != null)
			{
				DirectoryImporterConfigurationPanel.AfterUpdate(null, EventArgs.Empty);
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// The cache is static, so disposing any one panel resets it for all other instances too.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_locationConfiguration = null;
				_configurationManager = null;
				_directoryLocation = null;
				DirectoryImporterConfigurationPanel.IsConfigurationDirty = false;
			}
			base.Dispose(disposing);
		}

		protected static String GetServerDomainName()
		{
			return GetServiceStatusVariable(DirectoryImporterConstants.DomainNameValue);
		}

		/// <summary>
		/// Returns the first non-empty value whose name matches exactly, using case-sensitive
		/// Equals. It returns null when the name is empty, when nothing matches, or when the
		/// service call throws; a throw is logged.
		/// </summary>
		protected static String GetServiceStatusVariable(String variableName)
		{
			String returnValue = null;

			if (!String.IsNullOrEmpty(variableName))
			{
				using (ServiceManagement serviceManagement = ServiceManagementFactory.GetInstance(TDE.Credentials))
				{
					try
					{
						StatusValueCollection statusValues
							= serviceManagement.GetServiceStatusValues(ServicesNames.DirectoryImporterMonitor);
						foreach (StatusValue statusValue in statusValues)
						{
							if (variableName.Equals(statusValue.Name)
							    && !ValueUtility.IsEmptyOrNullString(statusValue.Value))
							{
								returnValue = statusValue.Value;
								break;
							}
						}
					}
					catch (Exception e)
					{
						Log.Error(e, "Could not retrieve value for server variable '{0}'.", variableName);
					}
				}
			}
			return returnValue;
		}

		private static void PopulateDefaultFieldMappings(DirectoryLocation directoryLocation)
		{
			// Keeps the existing mappings only when both collections are non-empty. If either one
			// is empty, both are replaced by the parsed defaults, and the flag is marked dirty
			// only when parsing succeeds.
			if (directoryLocation.UserFields.Count > 0 && directoryLocation.TechnicianFields.Count > 0)
			{
				return;
			}

			MappingDataBuilder builder = new MappingDataBuilder();

			ImportFieldCollection userFields, techFields;

			if (builder.ParseDefaultConfiguration(directoryLocation, out userFields, out techFields))
			{
				directoryLocation.UserFields = userFields;
				directoryLocation.TechnicianFields = techFields;
				DirectoryImporterConfigurationPanel.IsConfigurationDirty = true;
			}
		}

		#endregion
	}
}
