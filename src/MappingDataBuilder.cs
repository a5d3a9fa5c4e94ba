using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BrariVan.Core.Localization;
using BrariVan.Core.Security;
using BrariVan.Core.Licensing;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	/// <summary>
	/// Converts between the flat grid list of field mappings and the separate user and technician
	/// import field collections, falling back to the default directory configuration when either
	/// side has none.
	/// </summary>
	class MappingDataBuilder
	{
		/// <summary>
		/// Determines if the default directory mappings were used.
		/// </summary>
		public bool IsDefaultConfiguration { get; private set; }

		/// <summary>
		/// Parses the incoming data into 2 mapping collections for the UI.
		/// </summary>
		/// <param name="coll">The data to be parsed.</param>
		/// <param name="userFields">The user field mappings.</param>
		/// <param name="techFields">The technician field mappings.</param>
		public bool ParseDataSource(FieldMappingCollection coll, out ImportFieldCollection userFields, out ImportFieldCollection techFields)
		{
			userFields = new ImportFieldCollection();
			techFields = new ImportFieldCollection();

			foreach (FieldMapping mapping in coll)
			{
				// A mapping is split into a user field and/or a technician field according to
				// which mapping names are set. A mapping with neither name produces no field.
				if (!string.IsNullOrEmpty(mapping.UserMappingName))
				{
					// Parsed fields are always created visible. Invisible fields are kept
					// separately through GetInvisibleMappings and never appear in the grid source.
					userFields.Add(new ImportField(mapping.FieldName, mapping.UserMappingName, mapping.Source,
						mapping.FallbackSource, null, mapping.IsKeyField, mapping.UserMappingEnabled, true, mapping.UseOnCreation, mapping.MetadataId));
				}

				if (!string.IsNullOrEmpty(mapping.TechnicianMappingName))
				{
					techFields.Add(new ImportField(mapping.FieldName, mapping.TechnicianMappingName, mapping.Source,
						mapping.FallbackSource, null, mapping.IsKeyField, mapping.TechnicianMappingEnabled, true, mapping.UseOnCreation, mapping.MetadataId));
				}
			}

			return true;
		}

		/// <summary>
		/// Get user and tech field mappings for the selected directory type, 
		/// provided that they are the same as the default directory import configuration.
		/// </summary>
		public bool ParseDefaultConfiguration(DirectoryLocation directoryLocation, out ImportFieldCollection userFields, out ImportFieldCollection techFields)
		{
			DirectoryMapping defaultMapping = GetDefaultMapping(directoryLocation.DirectoryType);

			userFields = new ImportFieldCollection();
			techFields = new ImportFieldCollection();

			userFields.AddRange(defaultMapping.UserFields);
			techFields.AddRange(defaultMapping.TechnicianFields);

			return true;
		}
		/// <summary>
		/// Construct a datasource for the mappings so that they can be displayed in a grid.
		/// </summary>
		public FieldMappingCollection BuildDataSource(DirectoryLocation directoryLocation)
		{
			ImportFieldCollection techFields = directoryLocation.TechnicianFields;
			ImportFieldCollection userFields = directoryLocation.UserFields;

			// If either the user or the technician list is empty, both are replaced by the
			// defaults, even when the other list has entries.
			if (userFields.Count == 0 || techFields.Count == 0)
			{
				IsDefaultConfiguration = true;
				return BuildDefaultFieldMappings(directoryLocation);
			}
			else
			{
				IsDefaultConfiguration = false;

				return BuildFieldMappings(userFields, techFields);
			}
		}

		/// <summary>
		/// Builds the default directory mappings for user and technician fields.
		/// </summary>
		/// <param name="directoryLocation">The directory for which to build default mappings.</param>
		/// <returns>Returns a <see cref="FieldMappingCollection"/> with the default mappings.</returns>
		public FieldMappingCollection BuildDefaultFieldMappings(DirectoryLocation directoryLocation)
		{
			DirectoryMapping defaultMapping = GetDefaultMapping(directoryLocation.DirectoryType);

			// The defaults are written back to the directory location, so later saves or parses
			// see them as its current mappings.
			directoryLocation.UserFields = defaultMapping.UserFields;
			directoryLocation.TechnicianFields = defaultMapping.TechnicianFields;

			IsDefaultConfiguration = true;

			return BuildFieldMappings(defaultMapping.UserFields, defaultMapping.TechnicianFields);
		}

		/// <summary>
		/// Constructs a field mapping collection, which contains both user and
		/// technician mappings, based on the user and technician mapping data.
		/// </summary>
		/// <param name="userFields">The list of user field mappings.</param>
		/// <param name="technicianFields">The list of technician field mappings.</param>
		/// <returns>Returns a FieldMappingCollection.</returns>
		private FieldMappingCollection BuildFieldMappings(ImportFieldCollection userFields, ImportFieldCollection technicianFields)
		{
			FieldMappingCollection dataSource = new FieldMappingCollection();
			Dictionary<string, FieldMapping> dict = new Dictionary<string, FieldMapping>();
			FieldMapping fieldMap;
			foreach (ImportField userField in userFields)
			{
				// Invisible fields are skipped here. Callers must merge GetInvisibleMappings back
				// in so those fields are not lost.
				if (userField.IsVisible)
				{
					fieldMap = new FieldMapping(userField.FieldName, userField.ExternalName, userField.IsKeyField, userField.MetadataId)
					{
						UserMappingName = userField.ColumnName,
						UserMappingEnabled = userField.IsMappingEnabled,
						FallbackSource = userField.ExternalNameFallback,
						UseOnCreation = userField.UseOnCreation
					};
					SetDisplayName(fieldMap, true);
					dict[userField.FieldName] = fieldMap;
				}
			}

			FieldMapping existingMapping;
			foreach (ImportField techField in technicianFields)
			{
				if (techField.IsVisible)
				{
					//see if the field name exists in the userField map with the same external name
					//if it does, then it must have been added as a userField, therefore it should be mapped directly
					if (dict.TryGetValue(techField.FieldName, out existingMapping) && String.Equals(existingMapping.Source, techField.ExternalName, StringComparison.InvariantCultureIgnoreCase))
					{
						existingMapping.TechnicianMappingName = techField.ColumnName;
						existingMapping.TechnicianMappingEnabled = techField.IsMappingEnabled;
						// A metadata id of -1 means no database metadata, so the technician
						// field's id is used when the user side had none.
						if (existingMapping.MetadataId == -1)
							existingMapping.MetadataId = techField.MetadataId;
					}
					//if this field exists in the user fields, it would already have been added with the same fieldname, so use name + external name for the hash
					else
					{
						fieldMap = new FieldMapping(techField.FieldName, techField.ExternalName, techField.IsKeyField, techField.MetadataId)
						{
							TechnicianMappingName = techField.ColumnName,
							TechnicianMappingEnabled = techField.IsMappingEnabled,
							FallbackSource = techField.ExternalNameFallback,
							UseOnCreation = techField.UseOnCreation
						};
						SetDisplayName(fieldMap, false);
						// existingMapping is non-null only when a user mapping exists with this field
						// name but a different source, so the key becomes name plus external name
						// to keep both rows. Otherwise the technician row takes the plain field
						// name.
						string key = existingMapping != null ? techField.FieldName + techField.ExternalName : techField.FieldName;
						dict[key] = fieldMap;
					}
				}
			}

			// Row order follows dictionary enumeration: user rows first, then unmatched technician
			// rows, provided no entries were removed.
			foreach (var mapping in dict.Values)
				dataSource.Add(mapping);

			return dataSource;
		}

		/// <summary>
		/// Returns the mappings in the supplied fields collection which 
		/// are not configured to display in the UI.
		/// </summary>
		/// <param name="fields">The mapping to parse.</param>
		/// <returns>Returns the invisible field mappings.</returns>
		public ImportFieldCollection GetInvisibleMappings(ImportFieldCollection fields)
		{
			ImportFieldCollection invisibleFields = new ImportFieldCollection();

			foreach (ImportField field in fields)
			{
				if (!field.IsVisible)
					invisibleFields.Add(field);
			}

			return invisibleFields;
		}

		/// <summary>
		/// Get the default directory mapping from the default configuration.
		/// </summary>
		private DirectoryMapping GetDefaultMapping(DirectoryType directoryType)
		{
			DirectoryImporterConfigurationManager importerConfiguration = new DirectoryImporterConfigurationManager();
			DirectoryMappingConfiguration directoryMappingConfiguration = importerConfiguration.DefaultMappingConfiguration;
			return directoryMappingConfiguration.DirectoryMappings[directoryType];
		}

		private void SetDisplayName(FieldMapping mapping, bool isUserMapping)
		{
			// Database metadata supplies the label when present. Otherwise a label is looked up by
			// an id derived from the column name.
			mapping.DisplayName = mapping.MetadataId == -1 ? BuildDisplayName(mapping, isUserMapping) : GetMetadata(mapping.MetadataId);
		}


		/// <summary>
		/// Builds the display name for the given mapping, determined by whether
		/// the mapping is a technician or user mapping.
		/// </summary>
		/// <param name="mapping">The mapping for which to build a display name.</param>
		/// <param name="isUserMapping">Determines whether to get a user or a technician display name.</param>
		/// <returns>Returns the constructed field name.</returns>
		private string BuildDisplayName(FieldMapping mapping, bool isUserMapping)
		{
			string fullColumnName;
			if (isUserMapping)
			{
				fullColumnName = "TIUSER." + mapping.UserMappingName;
			}
			else
			{
				fullColumnName = "STAF." + mapping.TechnicianMappingName;
			}

			// Ids for fields without database metadata come from the hash of the upper-cased
			// table-qualified column name. The hash of a string can differ between runtimes, so
			// these ids are only stable within the same framework build.
			int metadataId = fullColumnName.ToUpper().GetHashCode();

			//set the sign so it doesn't conflict with database metadata ids
			if (metadataId > 0)
				metadataId = -metadataId;

			return GetMetadata(metadataId);
		}

		private string GetMetadata(int metadataId)
		{
			return AdministrationAddIn.Instance.Localizer.GetLocalizedString(metadataId, LocalizerDataType.Other);
		}

		public static void ItalicizeMappedFields(ImportFieldCollection mappedFields, Dictionary<string, Control> DirectoryImporterControlMap)
		{

			DirectoryImporterConfigurationManager importerConfiguration = new DirectoryImporterConfigurationManager();
			// Italics apply only when both synchronizer license items are present and the monitor
			// schedule is enabled.
			bool userSyncLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.UserSynchonizer)
						&& TDE.Licensing.IsItemLicensed(LicenseItemName.UserSynchonizerService);
			if (userSyncLicensed)
			{
				ImportField field;

				if (importerConfiguration.MonitorScheduleConfiguration.IsEnabled == true)
				{
					foreach (var controlField in DirectoryImporterControlMap)
					{
						// Control map keys are column names. A control is italicised only when its
						// column has an enabled mapping.
						field = mappedFields.GetImportFieldByColumnName(controlField.Key);
						if (field != null && field.IsMappingEnabled)
							controlField.Value.Font = new Font(controlField.Value.Font, FontStyle.Italic);
					}
				}
			}
		}
	}
}
