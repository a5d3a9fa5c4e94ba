namespace BrariVan.Application.Framework.WinForms.Common
{
	using DevExpress.XtraTreeList;

	/// <summary>A tree list.</summary>
	public class BrariVanTreeList : TreeList
	{
	}
}
