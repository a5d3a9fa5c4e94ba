// Stands in for DevExpress XtraNavBar (NavBarLinkEventArgs).
namespace DevExpress.XtraNavBar
{
	using System;

	/// <summary>Handles a clicked link.</summary>
	public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

	/// <summary>The link clicked.</summary>
	public class NavBarLinkEventArgs : EventArgs
	{
		/// <summary><paramref name="link"/> was clicked.</summary>
		public NavBarLinkEventArgs(NavBarItemLink link)
		{
			Link = link;
		}

		/// <summary>The link.</summary>
		public NavBarItemLink Link { get; private set; }
	}
}
