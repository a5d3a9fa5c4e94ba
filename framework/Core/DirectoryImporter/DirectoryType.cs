namespace BrariVan.Core.DirectoryImporter
{
	/// <summary>
	/// The kind of directory users and technicians are imported from.
	/// </summary>
	public enum DirectoryType
	{
		/// <summary>A Microsoft Active Directory domain, located by its domain name.</summary>
		ActiveDirectory,

		/// <summary>Any LDAP server, located as "host[:port][/base DN]".</summary>
		LDAP,

		/// <summary>A directory read through ADSI.</summary>
		ADSI,

		/// <summary>The domain of the server itself.</summary>
		Local
	}
}
