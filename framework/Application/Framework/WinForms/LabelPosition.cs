namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>Where a labeled control shows its caption.</summary>
	public enum LabelPosition
	{
		/// <summary>Above the editor.</summary>
		Top,
		/// <summary>Left of the editor.</summary>
		Left
	}
}
