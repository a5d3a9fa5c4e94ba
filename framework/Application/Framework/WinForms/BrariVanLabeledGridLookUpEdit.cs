namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>A pick list with a caption whose items are rows of a table.</summary>
	public class BrariVanLabeledGridLookUpEdit : BrariVanLabeledLookUpEdit
	{
	}
}
