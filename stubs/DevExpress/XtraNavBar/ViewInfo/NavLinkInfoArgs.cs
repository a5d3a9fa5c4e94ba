// Stands in for DevExpress XtraNavBar (NavLinkInfoArgs).
namespace DevExpress.XtraNavBar.ViewInfo
{
	using System.Drawing;
	using DevExpress.Utils.Drawing;

	/// <summary>A link as painted: its bounds, caption and image rectangles.</summary>
	public class NavLinkInfoArgs : ObjectInfoArgs
	{
		/// <summary>Describes <paramref name="link"/> painted in <paramref name="bounds"/>.</summary>
		public NavLinkInfoArgs(NavBarItemLink link, Rectangle bounds)
		{
			Link = link;
			Bounds = bounds;
		}

		/// <summary>The link.</summary>
		public NavBarItemLink Link { get; private set; }

		/// <summary>Where the caption is drawn.</summary>
		public Rectangle CaptionRectangle { get; set; }
	}
}
