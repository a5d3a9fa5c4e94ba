namespace BrariVan.Core.Security
{
	using BrariVan.Core.BOM.Administration;

	/// <summary>
	/// The security side of a policy: what its technicians may do. <see cref="Id"/> is the
	/// policy's id (-1 until the role is stored); an operation without an entry has its default
	/// permission, an administrator role (one that allows
	/// <see cref="SecuritySecurableOperations.Administrator"/>) has every permission.
	/// </summary>
	public class SecurityRole
	{
		#region Constructors

		/// <summary>A new role without technicians.</summary>
		public SecurityRole(string name, string description, bool isPublic,
			SecurableOperationPermissionDictionary operationsPermissions, SecurableDataPermissionDictionary dataPermissions)
			: this(name, description, isPublic, new TechnicianCollection(), operationsPermissions, dataPermissions)
		{
		}

		/// <summary>A new role of the given technicians; the dictionaries are used as passed.</summary>
		public SecurityRole(string name, string description, bool isPublic, TechnicianCollection technicians,
			SecurableOperationPermissionDictionary operationsPermissions, SecurableDataPermissionDictionary dataPermissions)
		{
			Id = -1;
			Name = name;
			Description = description;
			IsPublic = isPublic;
			Technicians = technicians ?? new TechnicianCollection();
			OperationsPermissions = operationsPermissions ?? new SecurableOperationPermissionDictionary();
			DataPermissions = dataPermissions ?? new SecurableDataPermissionDictionary();
		}

		/// <summary>A role with the given id, e.g. for a list of stored roles.</summary>
		public SecurityRole(string name, string description, bool isPublic, TechnicianCollection technicians,
			SecurableOperationPermissionDictionary operationsPermissions, SecurableDataPermissionDictionary dataPermissions, int id)
			: this(name, description, isPublic, technicians, operationsPermissions, dataPermissions)
		{
			Id = id;
		}

		#endregion

		#region Properties

		/// <summary>The id of the role's policy; -1 for a role not stored yet.</summary>
		public int Id { get; set; }

		/// <summary>The role's (policy's) name.</summary>
		public string Name { get; set; }

		/// <summary>The description.</summary>
		public string Description { get; set; }

		/// <summary>False for a role made for one technician only.</summary>
		public bool IsPublic { get; set; }

		/// <summary>The technicians with this role.</summary>
		public TechnicianCollection Technicians { get; private set; }

		/// <summary>The permissions per operation.</summary>
		public SecurableOperationPermissionDictionary OperationsPermissions { get; private set; }

		/// <summary>The permissions per data item.</summary>
		public SecurableDataPermissionDictionary DataPermissions { get; private set; }

		/// <summary>True when the role allows <see cref="SecuritySecurableOperations.Administrator"/>.</summary>
		public bool IsAdministrator
		{
			get
			{
				SecurableOperationPermission permission;
				return OperationsPermissions.TryGetValue(SecuritySecurableOperations.Administrator, out permission)
					&& permission == SecurableOperationPermission.Allow;
			}
		}

		#endregion

		#region Methods

		/// <summary>The role's permission for <paramref name="operation"/>.</summary>
		public SecurableOperationPermission GetPermissions(SecurableOperation operation)
		{
			SecurableOperationPermission permission;
			if (IsAdministrator)
				return SecurableOperationPermission.Allow;
			if (OperationsPermissions.TryGetValue(operation, out permission))
				return permission;
			return operation.DefaultPermission;
		}

		/// <summary>True when the role has an entry for <paramref name="data"/>.</summary>
		public bool HasPermission(SecurableData data)
		{
			return DataPermissions.ContainsKey(data);
		}

		/// <summary>The role's permission for <paramref name="data"/>: its entry, full control for an administrator, else the item's default.</summary>
		public SecurableDataPermission GetDataPermission(SecurableData data)
		{
			SecurableDataPermission permission;
			if (DataPermissions.TryGetValue(data, out permission))
				return permission;
			return IsAdministrator ? SecurableDataPermission.FullControl : data.DefaultPermission;
		}

		/// <summary>The name.</summary>
		public override string ToString()
		{
			return Name;
		}

		#endregion
	}
}
