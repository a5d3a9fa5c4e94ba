// Stands in for DevExpress XtraNavBar (NavBarItem).
namespace DevExpress.XtraNavBar
{
	using System.Collections.Generic;

	/// <summary>An item of a navigation bar, shown in groups through its links; raises LinkClicked.</summary>
	public class NavBarItem : NavElement
	{
		private readonly List<NavBarItemLink> _links = new List<NavBarItemLink>();

		/// <summary>An item without caption.</summary>
		public NavBarItem()
		{
		}

		/// <summary>An item showing <paramref name="caption"/>.</summary>
		public NavBarItem(string caption)
		{
			Caption = caption;
		}

		/// <summary>The links showing the item.</summary>
		public List<NavBarItemLink> Links { get { return _links; } }

		/// <summary>Whether it may be dragged (kept only).</summary>
		public bool CanDrag { get; set; } = true;

		/// <summary>Raised when a link of the item is clicked.</summary>
		public event NavBarLinkEventHandler LinkClicked;

		/// <summary>Raises LinkClicked.</summary>
		protected internal virtual void RaiseLinkClicked(NavBarLinkEventArgs e)
		{
			if (LinkClicked != null)
				LinkClicked(this, e);
		}
	}
}
