/*
 * Holds one field mapping per directory type, each stored in a subsection named after the enum
 * value. OnLoaded creates an entry for every DirectoryType. It uses the stored user and technician
 * fields where that subsection exists and builds the defaults otherwise. OnSaving writes each
 * entry back in the same shape. For the defaults, LDAP and the other types use different attribute
 * names, and non-LDAP types get an extra NtAccount field.
 */
namespace BrariVan.Core.DirectoryImporter
{
	using System;
	using System.Collections.Generic;
	using BrariVan.Core.Configuration;
	using BrariVan.Core.Configuration.DirectoryImporterObjects;

	/// <summary>
	/// The default field mappings of each kind of directory: the stored ones where saved, otherwise
	/// the product's defaults (users: TIUSER columns, technicians: STAF columns).
	/// </summary>
	public class DirectoryMappingConfiguration : ConfigurationSection
	{
		/// <summary>The name the section is stored under.</summary>
		public const string SectionName = DirectoryImporterSectionNames.Mapping;

		private readonly Dictionary<DirectoryType, DirectoryMapping> _mappings = new Dictionary<DirectoryType, DirectoryMapping>();

		/// <summary>Reads the stored mappings.</summary>
		public DirectoryMappingConfiguration()
			: base(new ConfigurationLocator(SectionName))
		{
		}

		/// <summary>The mapping of each kind of directory.</summary>
		public Dictionary<DirectoryType, DirectoryMapping> DirectoryMappings
		{
			get { return _mappings; }
		}

		/// <inheritdoc/>
		protected override void OnLoaded()
		{
			_mappings.Clear();
			foreach (DirectoryType type in Enum.GetValues(typeof(DirectoryType)))
			{
				// Subsection names are the enum member names, so renaming a member makes its
				// stored mapping fall back to the defaults.
				ConfigurationSection stored = GetSubsection(type.ToString());
				_mappings[type] = stored != null
					? new DirectoryMapping(type, ImportFieldSerializer.ReadFields(stored, "UserFields"), ImportFieldSerializer.ReadFields(stored, "TechnicianFields"))
					: Default(type);
			}
		}

		/// <inheritdoc/>
		protected override void OnSaving()
		{
			foreach (KeyValuePair<DirectoryType, DirectoryMapping> mapping in _mappings)
			{
				// Old subsections of this name are removed before one is added, so repeated saves
				// never leave two mappings for the same type.
				RemoveSubsections(mapping.Key.ToString());
				ConfigurationSection s = AddSubsection(mapping.Key.ToString());
				ImportFieldSerializer.WriteFields(s, "UserFields", mapping.Value.UserFields);
				ImportFieldSerializer.WriteFields(s, "TechnicianFields", mapping.Value.TechnicianFields);
			}
		}

		private static DirectoryMapping Default(DirectoryType type)
		{
			// LDAP gets uid, departmentNumber, l and employeeNumber, and every other type gets the
			// Active Directory names. For LDAP this yields 9 user and 6 technician fields. For any
			// other type, the NtAccount field added below makes it 10 and 7.
			bool ldap = type == DirectoryType.LDAP;
			string login = ldap ? "uid" : "sAMAccountName";
			string department = ldap ? "departmentNumber" : "department";
			string location = ldap ? "l" : "physicalDeliveryOfficeName";
			string employee = ldap ? "employeeNumber" : "employeeID";
			// Login is the only key field in both lists. FullName, Name and Department name a
			// second attribute (cn or ou) as the fallback argument. Fields that appear in both
			// lists share the same metadata id.
			ImportFieldCollection user = new ImportFieldCollection
			{
				Field("Login", "LOGIN", login, null, true, 97001),
				Field("FullName", "FULLNAME", "displayName", "cn", false, 97002),
				Field("Email", "EMAILADDR", "mail", null, false, 97003),
				Field("Phone", "PHONE", "telephoneNumber", null, false, 97004),
				Field("Fax", "FAX", "facsimileTelephoneNumber", null, false, 97005),
				Field("Title", "TITLE", "title", null, false, 97006),
				Field("Department", "DEPT", department, "ou", false, 97007),
				Field("Location", "LOCATION", location, null, false, 97008),
				Field("EmployeeId", "EMPLOYEE_ID", employee, null, false, 97009)
			};
			ImportFieldCollection technician = new ImportFieldCollection
			{
				Field("Login", "LOGIN", login, null, true, 97001),
				Field("Name", "NAME", "displayName", "cn", false, 97010),
				Field("Email", "EMAILADDR", "mail", null, false, 97003),
				Field("Phone", "PHONE", "telephoneNumber", null, false, 97004),
				Field("Title", "TITLE", "title", null, false, 97006),
				Field("Department", "DEPT", department, "ou", false, 97007)
			};
			if (!ldap)
			{
				user.Add(Field("NtAccount", "NTACCOUNT", "sAMAccountName", null, false, 97011));
				technician.Add(Field("NtAccount", "NTACCOUNT", "sAMAccountName", null, false, 97011));
			}
			return new DirectoryMapping(type, user, technician);
		}

		/// <summary>A mapped field; <paramref name="metadataId"/> names the destination field in the mapping grid.</summary>
		private static ImportField Field(string fieldName, string column, string attribute, string fallback, bool isKey, int metadataId)
		{
			// Every default field gets the same fixed trailing arguments, so only the names,
			// attributes, key flag and metadata id vary.
			return new ImportField(fieldName, column, attribute, fallback, null, isKey, true, true, false, metadataId);
		}
	}
}
