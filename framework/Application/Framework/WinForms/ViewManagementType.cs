namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>Whether the user can manage (save, choose) views of a grid.</summary>
	public enum ViewManagementType
	{
		/// <summary>No view management.</summary>
		None,
		/// <summary>The standard view management.</summary>
		Default
	}
}
