namespace BrariVan.Application.Framework.WinForms
{
	using System.Drawing;
	using DevExpress.XtraNavBar;

	/// <summary>A navigation bar of groups of links.</summary>
	public class BrariVanNavigationBar : NavBarControl
	{
		/// <summary>The bounds of <paramref name="link"/> in its navigation bar; empty when it is not laid out.</summary>
		public static Rectangle GetLinkRect(NavBarItemLink link)
		{
			return link == null ? Rectangle.Empty : link.Bounds;
		}
	}
}
