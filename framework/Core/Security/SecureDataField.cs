namespace BrariVan.Core.Security
{
	/// <summary>The field of a record that securable data is matched on.</summary>
	public enum SecureDataField
	{
		/// <summary>The responsible technician's name.</summary>
		Name,
		/// <summary>The location (site).</summary>
		Site,
		/// <summary>The department.</summary>
		Department
	}
}
