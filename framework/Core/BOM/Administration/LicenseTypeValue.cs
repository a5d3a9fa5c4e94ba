namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The licence types, and the licence counts the licence charts show.</summary>
	public enum LicenseTypeValue
	{
		/// <summary>No licence.</summary>
		None = 0,

		/// <summary>A named technician licence: one technician.</summary>
		Named = 1,

		/// <summary>A concurrent technician licence: shared, one per signed-in technician.</summary>
		Concurrent = 2,

		/// <summary>The technician keeps the licence type he has.</summary>
		Current = 3,

		/// <summary>A self-service (web end-user) licence.</summary>
		SelfService = 4,

		/// <summary>The web end-user licence count.</summary>
		WebEndUser = SelfService,

		/// <summary>The web licence count.</summary>
		Web = SelfService,

		/// <summary>The named technician licence count.</summary>
		NamedUser = Named,

		/// <summary>The named technician licence count.</summary>
		NamedUsers = Named,

		/// <summary>The concurrent technician licence count.</summary>
		ConcurrentUser = Concurrent,

		/// <summary>The concurrent technician licence count.</summary>
		ConcurrentUsers = Concurrent,

		/// <summary>The user count.</summary>
		Users = 5,

		/// <summary>A team-based licence.</summary>
		TeamBased = 6,

		/// <summary>Unlimited access.</summary>
		AccessUnlimited = 7
	}
}
