namespace BrariVan.Application.Framework.WinForms
{
	using DevExpress.XtraGrid;

	/// <summary>A grid control that shows a list of detail rows in a <see cref="BrariVanGridView"/>.</summary>
	public class DetailListGridControl : GridControl
	{
	}
}
