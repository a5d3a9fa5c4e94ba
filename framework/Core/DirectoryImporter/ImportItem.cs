namespace BrariVan.Core.DirectoryImporter
{
	/// <summary>
	/// A directory entry (a user or a group of entries) chosen for import, with the licence its
	/// imported users or technicians get.
	/// </summary>
	public class ImportItem
	{
		/// <summary>Creates an item.</summary>
		public ImportItem(DirectoryObjectClass objectClass, string name, string fullPath)
		{
			ObjectClass = objectClass;
			Name = name;
			FullPath = fullPath;
			LicenseAllocation = LicenseAllocationType.None;
		}

		/// <summary>Creates a copy of <paramref name="item"/>.</summary>
		public ImportItem(ImportItem item)
			: this(item.ObjectClass, item.Name, item.FullPath)
		{
			LicenseAllocation = item.LicenseAllocation;
		}

		/// <summary>Whether the entry is a user or a group.</summary>
		public DirectoryObjectClass ObjectClass { get; set; }

		/// <summary>The entry's name.</summary>
		public string Name { get; set; }

		/// <summary>The entry's path, e.g. "LDAP://host:389/cn=staff,dc=example,dc=org".</summary>
		public string FullPath { get; set; }

		/// <summary>The path without the "LDAP://host" part, e.g. "/cn=staff,dc=example,dc=org".</summary>
		public string PartialPath
		{
			get
			{
				string path = FullPath;
				if (string.IsNullOrEmpty(path))
					return path;
				int scheme = path.IndexOf("://", System.StringComparison.Ordinal);
				if (scheme < 0)
					return path;
				int slash = path.IndexOf('/', scheme + 3);
				return slash < 0 ? string.Empty : path.Substring(slash);
			}
		}

		/// <summary>The licence the imported users or technicians get.</summary>
		public LicenseAllocationType LicenseAllocation { get; set; }

		/// <summary>Whether the entry's members become users or technicians.</summary>
		public virtual ItemType ItemType
		{
			get { return ItemType.User; }
		}
	}
}
