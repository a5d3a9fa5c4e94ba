// Stands in for DevExpress XtraNavBar (NavItemCollection).
namespace DevExpress.XtraNavBar
{
	using System.Collections.ObjectModel;

	/// <summary>The items of a navigation bar.</summary>
	public class NavItemCollection : Collection<NavBarItem>
	{
		private readonly NavBarControl _navBar;

		/// <summary>Items of <paramref name="navBar"/>.</summary>
		public NavItemCollection(NavBarControl navBar)
		{
			_navBar = navBar;
		}

		/// <summary>Adds a new item showing <paramref name="caption"/>.</summary>
		public NavBarItem Add(string caption)
		{
			NavBarItem item = new NavBarItem(caption);
			Add(item);
			return item;
		}

		/// <summary>Adds items.</summary>
		public void AddRange(NavBarItem[] items)
		{
			foreach (NavBarItem item in items)
				Add(item);
		}

		/// <inheritdoc/>
		protected override void InsertItem(int index, NavBarItem item)
		{
			base.InsertItem(index, item);
			item.NavBar = _navBar;
			_navBar.LayoutChanged();
		}

		/// <inheritdoc/>
		protected override void ClearItems()
		{
			foreach (NavBarItem item in this)
				item.NavBar = null;
			base.ClearItems();
			_navBar.LayoutChanged();
		}
	}
}
