namespace BrariVan.Core.Security
{
	using System;

	/// <summary>What a security role may do with the records of a securable data item (a location, department, ...).</summary>
	[Flags]
	public enum SecurableDataPermission
	{
		/// <summary>No rights.</summary>
		None = 0,
		/// <summary>No access (no rights).</summary>
		NoAccess = None,
		/// <summary>May view.</summary>
		ReadOnly = 1,
		/// <summary>May edit.</summary>
		Edit = 2,
		/// <summary>May delete.</summary>
		Delete = 4,
		/// <summary>May manage the item's security.</summary>
		ManageSecurity = 8,
		/// <summary>May view and edit.</summary>
		Modify = ReadOnly | Edit,
		/// <summary>Every right.</summary>
		FullControl = ReadOnly | Edit | Delete | ManageSecurity
	}
}
