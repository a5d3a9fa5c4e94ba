// Stands in for DevExpress XtraNavBar (NavBarGroupCollection).
namespace DevExpress.XtraNavBar
{
	using System.Collections.ObjectModel;

	/// <summary>The groups of a navigation bar.</summary>
	public class NavBarGroupCollection : Collection<NavBarGroup>
	{
		private readonly NavBarControl _navBar;

		/// <summary>Groups of <paramref name="navBar"/>.</summary>
		public NavBarGroupCollection(NavBarControl navBar)
		{
			_navBar = navBar;
		}

		/// <summary>Adds a group showing <paramref name="caption"/>.</summary>
		public NavBarGroup Add(string caption)
		{
			NavBarGroup group = new NavBarGroup(caption);
			Add(group);
			return group;
		}

		/// <summary>Adds groups.</summary>
		public void AddRange(NavBarGroup[] groups)
		{
			foreach (NavBarGroup group in groups)
				Add(group);
		}

		/// <inheritdoc/>
		protected override void InsertItem(int index, NavBarGroup item)
		{
			base.InsertItem(index, item);
			item.NavBar = _navBar;
			foreach (NavBarItemLink link in item.ItemLinks)
				if (!_navBar.Items.Contains(link.Item))
					_navBar.Items.Add(link.Item);
			_navBar.LayoutChanged();
		}

		/// <inheritdoc/>
		protected override void RemoveItem(int index)
		{
			this[index].NavBar = null;
			base.RemoveItem(index);
			_navBar.LayoutChanged();
		}

		/// <inheritdoc/>
		protected override void ClearItems()
		{
			foreach (NavBarGroup group in this)
				group.NavBar = null;
			base.ClearItems();
			_navBar.LayoutChanged();
		}
	}
}
