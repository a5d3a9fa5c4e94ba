namespace BrariVan.Core.BOM.Administration
{
	/// <summary>How a technician or self-service user signs in.</summary>
	public enum AuthorizationType
	{
		/// <summary>With a user name and password kept by the product.</summary>
		Standard = 0,

		/// <summary>The self-service name of <see cref="Standard"/>.</summary>
		Internal = Standard,

		/// <summary>The self-service licence name of <see cref="Standard"/> (a logon with name and password).</summary>
		Logon = Standard,

		/// <summary>As a Windows domain user.</summary>
		Windows = 1,

		/// <summary>The self-service licence name of <see cref="Windows"/> (Active Directory).</summary>
		Active = Windows
	}
}
