namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>The product's own grid texts (see <see cref="BrariVanGridLocalizer"/>).</summary>
	public enum GridStringKeys
	{
		/// <summary>"System": a report that comes with the product.</summary>
		System,
		/// <summary>"Local": a report the user added.</summary>
		Local,
		/// <summary>"Permanent": a report that can't be deleted.</summary>
		PermanentReport
	}
}
