/*
 * Persists security roles as two records sharing one id: a Policy holds name, description and
 * public flag, and a SecurityRoleData holds the administrator flag plus permissions as
 * "key=number" lines. Reading parses those lines into permission dictionaries, resolving operation
 * keys through a shared, lock-guarded registry of known operations. Writing saves the policy
 * first, so its id can key the permissions record and be assigned to the role's technicians.
 * Operations should be registered before roles are read, so stored lines resolve to the registered
 * objects.
 */
namespace BrariVan.Core.Security
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Text;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.DataAccess;
	using BrariVan.Core.Security.SecurityObjects;

	/// <summary>Reads and writes security roles: the policy (name, description, public) and its <see cref="SecurityRoleData"/>.</summary>
	internal static class SecurityRoleStore
	{
		#region Registry

		/// <summary>
		/// Keyed by "domain/name" and compared ignoring case, as SecurableOperation equality is.
		/// Registering an operation with an existing key replaces the earlier one.
		/// </summary>
		private static readonly Dictionary<string, SecurableOperation> _operations = new Dictionary<string, SecurableOperation>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The security component's own operations (<see cref="SecuritySecurableOperations.Administrator"/>) are known from the start.</summary>
		static SecurityRoleStore()
		{
			// Runs before any member is first used, so the Administrator operation is always
			// resolvable, even before any component registers.
			Register(SecuritySecurableOperations.Instance.Operations);
		}

		/// <summary>Makes the operations known, so stored permissions read back as these objects.</summary>
		public static void Register(IEnumerable<SecurableOperation> operations)
		{
			lock (_operations)
			{
				foreach (SecurableOperation operation in operations)
					_operations[operation.Key] = operation;
			}
		}

		/// <summary>Every registered operation.</summary>
		public static SecurableOperationCollection Registered
		{
			get
			{
				SecurableOperationCollection result = new SecurableOperationCollection();
				lock (_operations)
				{
					foreach (SecurableOperation operation in _operations.Values)
						result.Add(operation);
				}
				return result;
			}
		}

		private static SecurableOperation FindOperation(string key)
		{
			SecurableOperation operation;
			lock (_operations)
			{
				if (_operations.TryGetValue(key, out operation))
					return operation;
			}
			// For an unregistered key, an operation is rebuilt from the key with a Denied default
			// and its name as display name. It equals any later-registered operation with that
			// key, so lookups still match. For example, "Orders/Delete" gives domain "Orders" and
			// name "Delete"; a key without a slash gives an empty domain and the whole key as
			// name.
			int slash = key.LastIndexOf('/');
			return ComponentSecurableOperations.CreateOperation(slash < 0 ? string.Empty : key.Substring(0, slash), key.Substring(slash + 1), null);
		}

		#endregion

		#region Reading

		/// <summary>The role of <paramref name="policy"/>, with its technicians.</summary>
		public static SecurityRole Load(DBSession session, Policy policy)
		{
			SecurityRoleData data = session.Get<SecurityRoleData>(policy.Id);
			TechnicianCollection technicians = new TechnicianCollection(
				session.Find<Technician>(t => t.Policy != null && t.Policy.Id == policy.Id));
			SecurityRole role = new SecurityRole(policy.Name, policy.Description, policy.IsPublic, technicians,
				ReadOperations(data == null ? null : data.Operations), ReadData(data == null ? null : data.Data));
			role.Id = policy.Id;
			// The stored administrator flag grants Allow on Administrator when the Operations text
			// has no such line. An existing line is kept as stored.
			if (data != null && data.IsAdministrator && !role.OperationsPermissions.ContainsKey(SecuritySecurableOperations.Administrator))
				role.OperationsPermissions[SecuritySecurableOperations.Administrator] = SecurableOperationPermission.Allow;
			return role;
		}

		/// <summary>The role of the technician the credentials name, or null when he has none.</summary>
		public static SecurityRole LoadForTechnician(DBSession session, int technicianId)
		{
			Technician technician = session.Get<Technician>(technicianId);
			if (technician == null || technician.Policy == null)
				return null;
			Policy policy = session.Get<Policy>(technician.Policy.Id);
			return policy == null ? null : Load(session, policy);
		}

		private static SecurableOperationPermissionDictionary ReadOperations(string text)
		{
			SecurableOperationPermissionDictionary result = new SecurableOperationPermissionDictionary();
			foreach (KeyValuePair<string, int> entry in ReadLines(text))
				result[FindOperation(entry.Key)] = (SecurableOperationPermission)entry.Value;
			return result;
		}

		private static SecurableDataPermissionDictionary ReadData(string text)
		{
			SecurableDataPermissionDictionary result = new SecurableDataPermissionDictionary();
			foreach (KeyValuePair<string, int> entry in ReadLines(text))
			{
				int bar = entry.Key.IndexOf('|');
				SecureDataField field;
				// Lines whose field is not a SecureDataField name, or that have nothing before the
				// bar, are skipped. For example, "Site|Tampa=3" becomes the Site item "Tampa" with
				// Modify. The FullControl default passed here does not take part in the item's
				// equality.
				if (bar > 0 && Enum.TryParse(entry.Key.Substring(0, bar), out field))
					result[new SecurableData(field, entry.Key.Substring(bar + 1), SecurableDataPermission.FullControl)] = (SecurableDataPermission)entry.Value;
			}
			return result;
		}

		private static IEnumerable<KeyValuePair<string, int>> ReadLines(string text)
		{
			if (string.IsNullOrEmpty(text))
				yield break;
			foreach (string line in text.Split('\n'))
			{
				// The last '=' splits the line, so a key containing '=' stays whole: "Site|a=b=1"
				// gives key "Site|a=b" and value 1. Lines whose value is not an integer are
				// dropped.
				int equals = line.LastIndexOf('=');
				int value;
				if (equals > 0 && int.TryParse(line.Substring(equals + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
					yield return new KeyValuePair<string, int>(line.Substring(0, equals), value);
			}
		}

		#endregion

		#region Writing

		/// <summary>Queues the role's policy, permissions and technicians in <paramref name="session"/>; a new role gets its id.</summary>
		public static void Save(DBSession session, SecurityRole role, bool isNew)
		{
			// On update, the role's id is the id of the policy to load. An unknown id throws.
			Policy policy = isNew ? new Policy() : session.Get<Policy>(role.Id);
			if (policy == null)
				throw new ArgumentException("The security role " + role.Id + " does not exist.", "role");
			policy.Name = role.Name;
			policy.Description = role.Description;
			policy.IsPublic = role.IsPublic;
			session.Save(policy);
			// Taken after saving the policy, because the permissions record and the technicians
			// below are keyed by this id.
			role.Id = policy.Id;

			SecurityRoleData data = session.Get<SecurityRoleData>(policy.Id) ?? new SecurityRoleData { Id = policy.Id };
			data.IsAdministrator = role.IsAdministrator;
			// Written in the format ReadLines parses: one "key=number" line per entry, separated
			// by "\n".
			data.Operations = string.Join("\n", role.OperationsPermissions.Select(p => p.Key.Key + "=" + ((int)p.Value).ToString(CultureInfo.InvariantCulture)));
			data.Data = string.Join("\n", role.DataPermissions.Select(p => p.Key.Field + "|" + p.Key.Value + "=" + ((int)p.Value).ToString(CultureInfo.InvariantCulture)));
			session.Save(data);

			foreach (Technician technician in role.Technicians)
			{
				// Only technicians not already on this policy are reassigned and saved.
				if (technician.Policy == null || technician.Policy.Id != policy.Id)
				{
					technician.Policy = policy;
					session.Save(technician);
				}
			}
		}

		/// <summary>Queues the delete of the role's policy and permissions.</summary>
		public static void Delete(DBSession session, SecurityRole role)
		{
			// Both records share the role's id, so the one id deletes each of them.
			session.Delete<SecurityRoleData>(role.Id);
			session.Delete<Policy>(role.Id);
		}

		#endregion
	}
}
