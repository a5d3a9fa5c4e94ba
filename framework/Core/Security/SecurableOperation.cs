namespace BrariVan.Core.Security
{
	using System;

	/// <summary>
	/// An operation whose execution security roles allow or deny, named by its security domain
	/// (usually the component's type name) and its name. Two operations are equal when domain and
	/// name (ignoring case) are.
	/// </summary>
	public class SecurableOperation
	{
		/// <summary>Creates the operation; use <see cref="ComponentSecurableOperations.CreateOperation"/> instead.</summary>
		[Obsolete]
		public SecurableOperation(string securityDomain, string name, string localizedName, SecurableOperationPermission defaultPermission)
		{
			if (string.IsNullOrEmpty(name))
				throw new ArgumentNullException("name");
			SecurityDomain = securityDomain ?? string.Empty;
			Name = name;
			LocalizedName = string.IsNullOrEmpty(localizedName) ? name : localizedName;
			DefaultPermission = defaultPermission;
		}

		/// <summary>The security domain.</summary>
		public string SecurityDomain { get; private set; }

		/// <summary>The operation's name within its domain.</summary>
		public string Name { get; private set; }

		/// <summary>The name shown to the user.</summary>
		public string LocalizedName { get; private set; }

		/// <summary>The permission of a role without an entry for the operation.</summary>
		public SecurableOperationPermission DefaultPermission { get; private set; }

		/// <summary>"domain/name", the operation's identity.</summary>
		public string Key
		{
			get { return SecurityDomain + "/" + Name; }
		}

		/// <summary>Equal when domain and name (ignoring case) are.</summary>
		public override bool Equals(object obj)
		{
			SecurableOperation other = obj as SecurableOperation;
			return other != null && string.Equals(other.Key, Key, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>The hash of the key.</summary>
		public override int GetHashCode()
		{
			return StringComparer.OrdinalIgnoreCase.GetHashCode(Key);
		}

		/// <summary>The shown name.</summary>
		public override string ToString()
		{
			return LocalizedName;
		}
	}
}
