namespace BrariVan.Core.DirectoryImporter
{
	using System;
	using BrariVan.Utility.Encryption;

	/// <summary>
	/// Where users and technicians are imported from: the directory, the login used to read it,
	/// the class of its user entries, the field mappings and the entries chosen for import.
	/// The password is kept encrypted.
	/// </summary>
	public class DirectoryLocation
	{
		#region Fields

		private ImportFieldCollection _userFields = new ImportFieldCollection();
		private ImportFieldCollection _technicianFields = new ImportFieldCollection();
		private ImportItemCollection _importItems = new ImportItemCollection();

		#endregion

		/// <summary>Creates a location.</summary>
		/// <param name="directoryType">The kind of directory.</param>
		/// <param name="location">An Active Directory domain name, or "host[:port][/base DN]" of an LDAP server.</param>
		/// <param name="userName">The login; null for an anonymous login.</param>
		/// <param name="password">The login's password in clear text; null for none.</param>
		public DirectoryLocation(DirectoryType directoryType, string location, string userName, string password)
		{
			DirectoryType = directoryType;
			Location = location;
			UserName = userName;
			DecryptedPassword = password;
			UseAnonymousAuthentication = string.IsNullOrEmpty(userName);
		}

		#region Properties

		/// <summary>The kind of directory.</summary>
		public DirectoryType DirectoryType { get; set; }

		/// <summary>An Active Directory domain name, or "host[:port][/base DN]" of an LDAP server.</summary>
		public string Location { get; set; }

		/// <summary>The login; null or empty for an anonymous login.</summary>
		public string UserName { get; set; }

		/// <summary>The login's password, encrypted.</summary>
		public string Password { get; set; }

		/// <summary>The login's password in clear text.</summary>
		public string DecryptedPassword
		{
			get { return string.IsNullOrEmpty(Password) ? Password : ComponentEncryption.DecryptData(Password); }
			set { Password = string.IsNullOrEmpty(value) ? value : ComponentEncryption.EncryptData(value); }
		}

		/// <summary>Whether the directory is read without a login.</summary>
		public bool UseAnonymousAuthentication { get; set; }

		/// <summary>The object class of user entries; null for the directory type's default.</summary>
		public string UserObjectClass { get; set; }

		/// <summary>Whether only entries changed since the last import are read.</summary>
		public bool IncrementalImport { get; set; }

		/// <summary>Where the last incremental import stopped; null to read everything.</summary>
		public string IncrementalImportCookie { get; set; }

		/// <summary>How users' fields are filled.</summary>
		public ImportFieldCollection UserFields
		{
			get { return _userFields; }
			set { _userFields = value ?? new ImportFieldCollection(); }
		}

		/// <summary>How technicians' fields are filled.</summary>
		public ImportFieldCollection TechnicianFields
		{
			get { return _technicianFields; }
			set { _technicianFields = value ?? new ImportFieldCollection(); }
		}

		/// <summary>The entries chosen for import as users or technicians.</summary>
		public ImportItemCollection ImportItems
		{
			get { return _importItems; }
			set { _importItems = value ?? new ImportItemCollection(); }
		}

		#endregion

		#region Methods

		/// <summary>The object class of user entries: the configured one or the directory type's default.</summary>
		public string GetUserObjectClass()
		{
			return string.IsNullOrEmpty(UserObjectClass) ? GetUserObjectClass(DirectoryType) : UserObjectClass;
		}

		/// <summary>The default object class of user entries of <paramref name="directoryType"/>.</summary>
		public string GetUserObjectClass(DirectoryType directoryType)
		{
			return directoryType == DirectoryType.LDAP ? "inetOrgPerson" : "user";
		}

		/// <summary>A copy of the location; with <paramref name="includeFieldsAndItems"/> also of its field mappings and chosen entries.</summary>
		public object Clone(bool includeFieldsAndItems)
		{
			DirectoryLocation copy = (DirectoryLocation)MemberwiseClone();
			copy._userFields = includeFieldsAndItems ? new ImportFieldCollection(_userFields) : new ImportFieldCollection();
			copy._technicianFields = includeFieldsAndItems ? new ImportFieldCollection(_technicianFields) : new ImportFieldCollection();
			copy._importItems = new ImportItemCollection();
			if (includeFieldsAndItems)
				copy._importItems.AddRange(_importItems);
			return copy;
		}

		/// <summary>A copy of the location (without field mappings) that reads the directory anonymously.</summary>
		public DirectoryLocation CloneWithoutCredentials()
		{
			DirectoryLocation copy = (DirectoryLocation)Clone(false);
			copy.UserName = null;
			copy.Password = null;
			copy.UseAnonymousAuthentication = true;
			return copy;
		}

		/// <summary>True when <paramref name="obj"/> is a location of the same directory, login and user class.</summary>
		public override bool Equals(object obj)
		{
			DirectoryLocation other = obj as DirectoryLocation;
			return other != null
				&& other.DirectoryType == DirectoryType
				&& string.Equals(other.Location, Location, StringComparison.OrdinalIgnoreCase)
				&& other.UserName == UserName
				&& other.DecryptedPassword == DecryptedPassword
				&& other.UseAnonymousAuthentication == UseAnonymousAuthentication
				&& other.GetUserObjectClass() == GetUserObjectClass();
		}

		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return DirectoryType.GetHashCode() ^ (Location ?? string.Empty).ToLowerInvariant().GetHashCode();
		}

		#endregion
	}
}
