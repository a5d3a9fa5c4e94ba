namespace BrariVan.Core.BOM.Administration
{
	/// <summary>A licence type a technician or user can be given.</summary>
	public class LicenseTypeInfo : InfoObject
	{
		/// <summary>Which licence type.</summary>
		public LicenseTypeValue Value { get; set; }

		/// <summary>The name.</summary>
		public string Name { get; set; }

		/// <summary>The name in the user's language.</summary>
		public string LocalizedName { get; set; }

		/// <inheritdoc/>
		public override string ToString()
		{
			return LocalizedName ?? Name;
		}
	}
}
