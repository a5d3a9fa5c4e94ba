namespace BrariVan.Core.DirectoryImporter
{
	/// <summary>
	/// Which licence the importer allocates to the users or technicians imported from an entry.
	/// </summary>
	public enum LicenseAllocationType
	{
		/// <summary>No licence is allocated.</summary>
		None,

		/// <summary>The usual licence of the kind of entry.</summary>
		Normal,

		/// <summary>The licence is taken back (retired).</summary>
		Retirement,

		/// <summary>A technician console licence.</summary>
		Console,

		/// <summary>A read-only technician licence.</summary>
		ReadOnly,

		/// <summary>A named technician licence.</summary>
		NamedUser,

		/// <summary>A concurrent technician licence.</summary>
		ConcurrentUser,

		/// <summary>A self-service (web) licence for an end user.</summary>
		WebEndUser,

		/// <summary>A technician licence, limited by the licences available.</summary>
		LicenseRestricted,

		/// <summary>A technician licence, not limited.</summary>
		LicenseRestrictedUnlimited,

		/// <summary>No licence allocated yet.</summary>
		NotAllocated,

		/// <summary>An end user made a technician.</summary>
		Technician,

		/// <summary>An end user with web access.</summary>
		WebUser
	}
}
