namespace BrariVan.Business.Administration
{
	/// <summary>
	/// The result of a batch action for one item.
	/// </summary>
	public enum Outcome
	{
		/// <summary>The action was done.</summary>
		Successful,
		/// <summary>Same as <see cref="Successful"/>.</summary>
		Success = Successful,
		/// <summary>The action was held back for the item.</summary>
		Suspended,
		/// <summary>The action failed for the item.</summary>
		Failure
	}
}
