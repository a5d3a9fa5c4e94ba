namespace BrariVan.Core.DirectoryImporter
{
	/// <summary>
	/// Which licence the importer allocates to the users or technicians imported from an entry.
	/// The add-in names each of the four allocations in several ways (the group dialog sets one
	/// name, the panels show another): the names of one allocation share its value.
	/// </summary>
	public enum LicenseAllocationType
	{
		/// <summary>No licence is allocated.</summary>
		None = 0,

		/// <summary>A named technician licence.</summary>
		NamedUser = 1,

		/// <summary>A concurrent technician licence.</summary>
		ConcurrentUser = 2,

		/// <summary>A self-service (web) licence for an end user.</summary>
		WebEndUser = 3,

		/// <summary>No licence (as the panels name it).</summary>
		NotAllocated = None,

		/// <summary>No licence: a licence held is taken back.</summary>
		Retirement = None,

		/// <summary>No self-service licence (as the user licence panel names it).</summary>
		WebUser = None,

		/// <summary>A named technician licence (as the panels name it).</summary>
		LicenseRestrictedUnlimited = NamedUser,

		/// <summary>A named technician licence (as the wizard names it).</summary>
		ReadOnly = NamedUser,

		/// <summary>A concurrent technician licence (as the panels name it).</summary>
		LicenseRestricted = ConcurrentUser,

		/// <summary>A concurrent technician licence (as the wizard names it).</summary>
		Console = ConcurrentUser,

		/// <summary>A self-service licence (as the wizard names it).</summary>
		Normal = WebEndUser,

		/// <summary>A self-service licence (as the user licence panel names it).</summary>
		Technician = WebEndUser
	}
}
