namespace BrariVan.Core.Security
{
	using System;
	using System.Linq;
	using BrariVan.Core.Configuration;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;
	using BrariVan.Core.Security.SecurityObjects;
	using BrariVan.Utility.Encryption;

	/// <summary>
	/// The security service: answers whether the signed-in technician may do something, from his
	/// security role (see <see cref="AuthorizationContext"/>), and stores roles.
	/// </summary>
	public class Security : IDisposable
	{
		private readonly AuthorizationContext _context;

		internal Security(AuthorizationContext context)
		{
			_context = context;
		}

		#region Authorization

		/// <summary>Whom the answers are for; null for a service made without credentials.</summary>
		public AuthorizationContext Context
		{
			get { return _context; }
		}

		/// <summary>True when the technician's role is an administrator role.</summary>
		public bool IsAdministrator()
		{
			SecurityRole role = _context == null ? null : _context.GetRole();
			return role != null && role.IsAdministrator;
		}

		/// <summary>
		/// True when the technician's role permits <paramref name="operation"/> in any way; a
		/// technician without a role has the operation's default permission.
		/// </summary>
		public bool IsAuthorizedForExecution(SecurableOperation operation)
		{
			if (operation == null)
				throw new ArgumentNullException("operation");
			if (_context == null || _context.Credentials == null)
				return false;
			SecurityRole role = _context.GetRole();
			SecurableOperationPermission permission = role == null ? operation.DefaultPermission : role.GetPermissions(operation);
			return permission != SecurableOperationPermission.Denied;
		}

		/// <summary>The technician's permission for the data item.</summary>
		public SecurableDataPermission GetDataPermission(SecurableData data)
		{
			if (_context == null || _context.Credentials == null)
				return SecurableDataPermission.None;
			SecurityRole role = _context.GetRole();
			return role == null ? data.DefaultPermission : role.GetDataPermission(data);
		}

		/// <summary>Makes a component's operations known, so roles can grant them and stored grants read back.</summary>
		public void RegisterSecurableOperations(SecurableOperationCollection operations)
		{
			if (operations != null)
				SecurityRoleStore.Register(operations);
		}

		/// <summary>Every registered operation.</summary>
		public SecurableOperationCollection GetRegisteredOperations()
		{
			return SecurityRoleStore.Registered;
		}

		#endregion

		#region Roles

		/// <summary>The stored role with id <paramref name="roleId"/> (its policy's id), or null.</summary>
		public SecurityRole GetRole(DBSession dbSession, SecurityCredentials credentials, int roleId)
		{
			BrariVan.Core.BOM.Administration.Policy policy = dbSession.Get<BrariVan.Core.BOM.Administration.Policy>(roleId);
			return policy == null ? null : SecurityRoleStore.Load(dbSession, policy);
		}

		/// <summary>Stores a new role (and its policy) in <paramref name="dbSession"/>; the role gets its id.</summary>
		public void AddRole(DBSession dbSession, SecurityCredentials credentials, SecurityRole role)
		{
			SecurityRoleStore.Save(dbSession, role, true);
		}

		/// <summary>Stores the changes of a role in <paramref name="dbSession"/>.</summary>
		public void UpdateRole(DBSession dbSession, SecurityCredentials credentials, SecurityRole role)
		{
			SecurityRoleStore.Save(dbSession, role, false);
		}

		/// <summary>Deletes a role and its policy in <paramref name="dbSession"/>.</summary>
		public void DeleteRole(DBSession dbSession, SecurityCredentials credentials, SecurityRole role)
		{
			if (role != null && role.Id > 0)
				SecurityRoleStore.Delete(dbSession, role);
		}

		#endregion

		/// <summary>
		/// Sets the password of the database user of <paramref name="connection"/>; only an
		/// administrator may. The password is kept encrypted with the database's logins.
		/// </summary>
		public void ChangeDatabasePassword(SecurityCredentials credentials, ConnectionInformation connection, string newPassword)
		{
			if (connection == null)
				throw new ArgumentNullException("connection");
			if (!new Security(new AuthorizationContext(credentials)).IsAdministrator())
				throw new System.Security.SecurityException("Only an administrator may change the database password.");
			DBSession session = DBSession.OpenNew(credentials);
			try
			{
				using (session.Connect())
				{
					DatabaseLogin login = session.Find<DatabaseLogin>(l => string.Equals(l.User, connection.User, StringComparison.Ordinal)).FirstOrDefault()
						?? new DatabaseLogin { User = connection.User };
					login.Password = ComponentEncryption.EncryptData(newPassword);
					session.Save(login);
					session.SaveChanges();
				}
			}
			finally
			{
				session.Close();
			}
		}

		/// <summary>Releases the service.</summary>
		public void Dispose()
		{
		}
	}
}
