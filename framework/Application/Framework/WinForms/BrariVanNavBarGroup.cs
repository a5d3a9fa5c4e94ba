namespace BrariVan.Application.Framework.WinForms
{
	using DevExpress.XtraNavBar;

	/// <summary>A group of a navigation bar; its caption comes from its metadata id.</summary>
	public class BrariVanNavBarGroup : NavBarGroup
	{
	}
}
