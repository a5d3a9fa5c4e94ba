namespace BrariVan.Core.Security.SecurityObjects
{
	using BrariVan.Core.DataAccess;

	/// <summary>
	/// The stored permissions of a security role, one record of the "SecurityRole" table per
	/// policy (same id). Operations are lines "domain/name=permission", data items lines
	/// "field|value=permission", the permissions as numbers.
	/// </summary>
	[StoredIn("SecurityRole")]
	public class SecurityRoleData
	{
		/// <summary>The id of the role's policy.</summary>
		public int Id { get; set; }

		/// <summary>True for a role that may do everything.</summary>
		public bool IsAdministrator { get; set; }

		/// <summary>The operation permissions.</summary>
		public string Operations { get; set; }

		/// <summary>The data permissions.</summary>
		public string Data { get; set; }
	}
}
