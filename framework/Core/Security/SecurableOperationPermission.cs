namespace BrariVan.Core.Security
{
	using System;

	/// <summary>What a security role may do with a securable operation.</summary>
	[Flags]
	public enum SecurableOperationPermission
	{
		/// <summary>Not allowed.</summary>
		Denied = 0,
		/// <summary>May view.</summary>
		ReadOnly = 1,
		/// <summary>May add.</summary>
		Add = 2,
		/// <summary>May edit.</summary>
		Edit = 4,
		/// <summary>May delete.</summary>
		Delete = 8,
		/// <summary>Fully allowed.</summary>
		Allow = ReadOnly | Add | Edit | Delete
	}
}
