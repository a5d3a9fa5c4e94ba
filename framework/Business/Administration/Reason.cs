namespace BrariVan.Business.Administration
{
	/// <summary>
	/// Why a batch action had its <see cref="Outcome"/> for an item.
	/// </summary>
	public enum Reason
	{
		/// <summary>No particular reason.</summary>
		None,
		/// <summary>The action went as expected.</summary>
		Normal,
		/// <summary>The action was done, with a warning.</summary>
		Warned,
		/// <summary>The item was locked by someone else.</summary>
		FailedToGetExclusiveAccess,
		/// <summary>The item lacks data the action needs (e.g. a sign-in name).</summary>
		UserHasInsufficientData,
		/// <summary>The user was changed.</summary>
		UserSuccessfullyChanged
	}
}
