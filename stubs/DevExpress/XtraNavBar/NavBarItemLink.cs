// Stands in for DevExpress XtraNavBar (NavBarItemLink).
namespace DevExpress.XtraNavBar
{
	using System.Drawing;

	/// <summary>An item shown in a group.</summary>
	public class NavBarItemLink
	{
		/// <summary>A link showing <paramref name="item"/>.</summary>
		public NavBarItemLink(NavBarItem item)
		{
			Item = item;
			item.Links.Add(this);
		}

		/// <summary>The item.</summary>
		public NavBarItem Item { get; private set; }

		/// <summary>The group showing the link.</summary>
		public NavBarGroup Group { get; internal set; }

		/// <summary>The bar.</summary>
		public NavBarControl NavBar { get { return Group == null ? null : Group.NavBar; } }

		/// <summary>The item's caption.</summary>
		public string Caption { get { return Item.Caption; } }

		/// <summary>Whether the link shows.</summary>
		public bool Visible { get { return Item.Visible; } }

		/// <summary>Whether the link can be clicked.</summary>
		public bool Enabled { get { return Item.Enabled; } }

		/// <summary>Where the link is drawn in the bar's client area; empty when not shown.</summary>
		public Rectangle Bounds
		{
			get
			{
				Rectangle bounds = ContentBounds;
				if (!bounds.IsEmpty && NavBar != null)
					bounds.Offset(NavBar.AutoScrollPosition);
				return bounds;
			}
		}

		/// <summary>Where the link lies in the bar's scrolled content.</summary>
		internal Rectangle ContentBounds { get; set; }

		/// <summary>Clicks the link: raises the item's LinkClicked.</summary>
		public void PerformClick()
		{
			if (!Item.Enabled)
				return;
			Item.RaiseLinkClicked(new NavBarLinkEventArgs(this));
		}
	}
}
