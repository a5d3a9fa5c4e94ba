// Stands in for the product's directory importer monitor service (the server that imports users and
// technicians from the directory). Built with the framework and run in this process by the monitor
// stand-in's cycle (framework/Core/ServiceManagement): it reads the stored directory location, takes
// the people of its import items, fills users and technicians from the stored field mappings and
// creates or updates them in the store, keyed by the mapping's linking field.
namespace Stubs.DirectoryImporter
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using BrariVan.Business.Administration;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;
	using BrariVan.Core.DirectoryImporter;

	/// <summary>
	/// One cycle of the directory importer: every import item's people become users (user items) or
	/// technicians (technician items). Technicians get the licence type their item was allocated and
	/// users a self-service licence when allocated, as far as the licence allows; a licence that is
	/// not free is not given.
	/// </summary>
	internal static class DirectoryImportCycle
	{
		#region Fields

		private delegate void Setter(DBSession session, object person, string value);

		private static readonly Dictionary<string, KeyValuePair<Func<object, string>, Setter>> _userFields = new Dictionary<string, KeyValuePair<Func<object, string>, Setter>>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Login", Field<User>(u => u.Login, (s, u, v) => u.Login = v) },
			{ "FullName", Field<User>(u => u.FullName, (s, u, v) => u.FullName = v) },
			{ "Email", Field<User>(u => u.Email.Address, (s, u, v) => u.Email.Address = v) },
			{ "Phone", Field<User>(u => u.Phone.Number, (s, u, v) => u.Phone.Number = v) },
			{ "Fax", Field<User>(u => u.Fax.Number, (s, u, v) => u.Fax.Number = v) },
			{ "Title", Field<User>(u => u.Title, (s, u, v) => u.Title = v) },
			{ "Department", Field<User>(u => u.Department == null ? null : u.Department.Name, (s, u, v) => u.Department = DepartmentNamed(s, v)) },
			{ "Location", Field<User>(u => u.Location == null ? null : u.Location.Name, (s, u, v) => u.Location = LocationNamed(s, v)) },
			{ "EmployeeId", Field<User>(u => u.EmployeeId, (s, u, v) => u.EmployeeId = v) },
			{ "NtAccount", Field<User>(u => u.SelfService.AuthorizationInfo.Windows.DomainUser, (s, u, v) => u.SelfService.AuthorizationInfo.Windows.DomainUser = v) }
		};

		private static readonly Dictionary<string, KeyValuePair<Func<object, string>, Setter>> _technicianFields = new Dictionary<string, KeyValuePair<Func<object, string>, Setter>>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Login", Field<Technician>(t => t.Login, (s, t, v) => t.Login = v) },
			{ "Name", Field<Technician>(t => t.Name, (s, t, v) => t.Name = v) },
			{ "Email", Field<Technician>(t => t.Email.Address, (s, t, v) => t.Email.Address = v) },
			{ "Phone", Field<Technician>(t => t.Phone.Number, (s, t, v) => t.Phone.Number = v) },
			{ "Title", Field<Technician>(t => t.Title, (s, t, v) => t.Title = v) },
			{ "Department", Field<Technician>(t => t.Department == null ? null : t.Department.Name, (s, t, v) => t.Department = DepartmentNamed(s, v)) },
			{ "NtAccount", Field<Technician>(t => t.DomainUser, (s, t, v) => t.DomainUser = v) }
		};

		#endregion

		/// <summary>Runs the import; returns what it did, for the system log.</summary>
		public static string Run(SecurityCredentials credentials)
		{
			DirectoryLocation location = new DirectoryImporterConfigurationManager().LocationConfiguration.FirstDirectoryLocation;
			if (location == null || string.IsNullOrEmpty(location.Location))
				throw new InvalidOperationException("No directory location is configured.");
			DirectoryPeople directory = new DirectoryPeople(location);
			int read = 0, createdUsers = 0, createdTechnicians = 0, updated = 0, skipped = 0, licencesRefused = 0;
			HashSet<string> done = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			DBSession session = DBSession.OpenNew(credentials);
			try
			{
				using (session = session.Connect())
				using (Administration service = AdministrationFactory.GetInstance(credentials))
				{
					foreach (ImportItem item in location.ImportItems)
					{
						bool technicians = item.ItemType == ItemType.Technician;
						ImportFieldCollection fields = technicians ? location.TechnicianFields : location.UserFields;
						foreach (DirectoryAsyncSearchResult person in directory.PeopleOf(item))
						{
							if (!done.Add(item.ItemType + "\n" + person.Path))
								continue;
							read++;
							bool created;
							bool licensed = true;
							object imported = technicians
								? Import(session, service, person, fields, _technicianFields, item.LicenseAllocation, out created, ref licensed)
								: Import(session, service, person, fields, _userFields, item.LicenseAllocation, out created, ref licensed);
							if (!licensed)
								licencesRefused++;
							if (imported == null)
								skipped++;
							else if (!created)
								updated++;
							else if (technicians)
								createdTechnicians++;
							else
								createdUsers++;
						}
					}
					session.SaveChanges();
				}
			}
			finally
			{
				session.Close();
			}
			return string.Format("{0} people of {1} import items were read from {2}: {3} users and {4} technicians created, {5} updated, {6} skipped; {7} licences were not free to give.",
				read, location.ImportItems.Count, location.Location, createdUsers, createdTechnicians, updated, skipped, licencesRefused);
		}

		#region Private

		private static KeyValuePair<Func<object, string>, Setter> Field<T>(Func<T, string> get, Action<DBSession, T, string> set)
		{
			return new KeyValuePair<Func<object, string>, Setter>(p => get((T)p), (s, p, v) => set(s, (T)p, v));
		}

		/// <summary>
		/// Creates or updates the user or technician of <paramref name="person"/>; null (skipped) when the
		/// person has no value for the linking field, or when the other kind holds the person's login.
		/// <paramref name="licensed"/> turns false when the allocated licence was not free.
		/// </summary>
		private static object Import(DBSession session, Administration service, DirectoryAsyncSearchResult person, ImportFieldCollection fields,
			Dictionary<string, KeyValuePair<Func<object, string>, Setter>> known, LicenseAllocationType allocation, out bool created, ref bool licensed)
		{
			created = false;
			ImportField key = fields.Cast<ImportField>().FirstOrDefault(f => f.IsKeyField && known.ContainsKey(f.FieldName));
			string keyValue = key == null ? null : ValueOf(person, key);
			if (keyValue == null)
				return null;
			Func<object, string> keyOf = known[key.FieldName].Key;
			bool technician = ReferenceEquals(known, _technicianFields);
			// a login belongs to one technician or one user: a person whose login the other kind holds is skipped
			ImportField loginField = fields.Cast<ImportField>().FirstOrDefault(f => f.FieldName == "Login" && f.IsMappingEnabled);
			string login = loginField == null ? null : ValueOf(person, loginField);
			if (login != null && (technician ? session.Find<User>(u => SameText(u.Login, login)).Any() : session.Find<Technician>(t => SameText(t.Login, login)).Any()))
				return null;
			object found = technician
				? (object)session.Find<Technician>(t => SameText(keyOf(t), keyValue)).FirstOrDefault()
				: session.Find<User>(u => SameText(keyOf(u), keyValue)).FirstOrDefault();
			created = found == null;
			object imported = found ?? (technician ? (object)new Technician { Policy = service.GetDefaultPolicy(session) } : new User());
			foreach (ImportField field in fields)
			{
				string value = ValueOf(person, field);
				if (field.IsMappingEnabled && value != null && known.ContainsKey(field.FieldName) && (created || !field.UseOnCreation))
					known[field.FieldName].Value(session, imported, value);
			}
			try
			{
				if (technician)
				{
					Technician t = (Technician)imported;
					if (string.IsNullOrEmpty(t.Name))
						t.Name = keyValue;
					service.PersistTechnician(session, t, allocation == LicenseAllocationType.NamedUser ? LicenseTypeValue.Named
						: allocation == LicenseAllocationType.ConcurrentUser ? LicenseTypeValue.Concurrent : LicenseTypeValue.Current);
				}
				else
				{
					if (allocation == LicenseAllocationType.WebEndUser)
						service.AllocateSelfServiceLicense(session, (User)imported, true);
					service.PersistUser(session, (User)imported);
				}
			}
			catch (LicenseUnavailableException)
			{
				licensed = false;
				if (technician)
					service.PersistTechnician(session, (Technician)imported, LicenseTypeValue.Current);
				else
					service.PersistUser(session, (User)imported);
			}
			return imported;
		}

		/// <summary>The attribute's value, else the fallback attribute's, else the field's default value.</summary>
		private static string ValueOf(DirectoryAsyncSearchResult person, ImportField field)
		{
			return DirectoryPeople.Value(person, field.ExternalName) ?? DirectoryPeople.Value(person, field.ExternalNameFallback)
				?? (string.IsNullOrEmpty(field.DefaultValue) ? null : field.DefaultValue);
		}

		/// <summary>The department named <paramref name="name"/>, stored first when there is none.</summary>
		private static DepartmentInfo DepartmentNamed(DBSession session, string name)
		{
			DepartmentInfo info = session.Find<DepartmentInfo>(d => SameText(d.Name, name)).FirstOrDefault();
			if (info != null)
				return info;
			Department department = new Department { Name = name };
			session.Save(department);
			session.SaveChanges();
			return session.Get<DepartmentInfo>(department.Id);
		}

		/// <summary>The location named <paramref name="name"/>, stored first when there is none.</summary>
		private static LocationInfo LocationNamed(DBSession session, string name)
		{
			LocationInfo info = session.Find<LocationInfo>(l => SameText(l.Name, name)).FirstOrDefault();
			if (info != null)
				return info;
			Location location = new Location { Name = name };
			session.Save(location);
			session.SaveChanges();
			return session.Get<LocationInfo>(location.Id);
		}

		private static bool SameText(string a, string b)
		{
			return string.Equals((a ?? string.Empty).Trim(), (b ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
		}

		#endregion
	}
}
