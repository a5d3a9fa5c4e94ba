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
				RemoveSubsections(mapping.Key.ToString());
				ConfigurationSection s = AddSubsection(mapping.Key.ToString());
				ImportFieldSerializer.WriteFields(s, "UserFields", mapping.Value.UserFields);
				ImportFieldSerializer.WriteFields(s, "TechnicianFields", mapping.Value.TechnicianFields);
			}
		}

		private static DirectoryMapping Default(DirectoryType type)
		{
			bool ldap = type == DirectoryType.LDAP;
			string login = ldap ? "uid" : "sAMAccountName";
			string department = ldap ? "departmentNumber" : "department";
			string location = ldap ? "l" : "physicalDeliveryOfficeName";
			string employee = ldap ? "employeeNumber" : "employeeID";
			ImportFieldCollection user = new ImportFieldCollection
			{
				Field("Login", "LOGIN", login, null, true),
				Field("FullName", "FULLNAME", "displayName", "cn", false),
				Field("Email", "EMAILADDR", "mail", null, false),
				Field("Phone", "PHONE", "telephoneNumber", null, false),
				Field("Fax", "FAX", "facsimileTelephoneNumber", null, false),
				Field("Title", "TITLE", "title", null, false),
				Field("Department", "DEPT", department, "ou", false),
				Field("Location", "LOCATION", location, null, false),
				Field("EmployeeId", "EMPLOYEE_ID", employee, null, false)
			};
			ImportFieldCollection technician = new ImportFieldCollection
			{
				Field("Login", "LOGIN", login, null, true),
				Field("Name", "NAME", "displayName", "cn", false),
				Field("Email", "EMAILADDR", "mail", null, false),
				Field("Phone", "PHONE", "telephoneNumber", null, false),
				Field("Title", "TITLE", "title", null, false),
				Field("Department", "DEPT", department, "ou", false)
			};
			if (!ldap)
			{
				user.Add(Field("NtAccount", "NTACCOUNT", "sAMAccountName", null, false));
				technician.Add(Field("NtAccount", "NTACCOUNT", "sAMAccountName", null, false));
			}
			return new DirectoryMapping(type, user, technician);
		}

		private static ImportField Field(string fieldName, string column, string attribute, string fallback, bool isKey)
		{
			return new ImportField(fieldName, column, attribute, fallback, null, isKey, true, true, false, -1);
		}
	}
}
