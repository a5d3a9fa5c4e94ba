namespace BrariVan.Core.DirectoryImporter
{
	/// <summary>
	/// The outcome of testing a directory location.
	/// </summary>
	public enum TestLocationConfigurationResult
	{
		/// <summary>The directory was reached, the login accepted and users of the user class found.</summary>
		Success,

		/// <summary>No entry of the user class was found.</summary>
		InvalidClass,

		/// <summary>The user name or password was refused.</summary>
		InvalidCredentials,

		/// <summary>A user name without password: that would be an anonymous login, which is not allowed.</summary>
		EmptyPasswordAnonymousAccessDisallowed,

		/// <summary>No LDAP server is given.</summary>
		MissingDirectoryServer,

		/// <summary>The LDAP server can't be reached.</summary>
		LDAPServerUnavailable,

		/// <summary>No domain is given.</summary>
		MissingDomainServer,

		/// <summary>The server refused the login's form (e.g. a bare name where a DN is needed).</summary>
		ADInvalidServer,

		/// <summary>The test failed for another reason.</summary>
		Unknown
	}
}
