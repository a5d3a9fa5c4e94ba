// Stands in for DevExpress XtraNavBar (NavLinkCollection).
namespace DevExpress.XtraNavBar
{
	using System.Collections.ObjectModel;

	/// <summary>The links of a group.</summary>
	public class NavLinkCollection : Collection<NavBarItemLink>
	{
		private readonly NavBarGroup _group;

		/// <summary>Links of <paramref name="group"/>.</summary>
		public NavLinkCollection(NavBarGroup group)
		{
			_group = group;
		}

		/// <summary>Adds a link showing <paramref name="item"/>.</summary>
		public NavBarItemLink Add(NavBarItem item)
		{
			NavBarItemLink link = new NavBarItemLink(item);
			Add(link);
			return link;
		}

		/// <summary>Adds links.</summary>
		public void AddRange(NavBarItemLink[] links)
		{
			foreach (NavBarItemLink link in links)
				Add(link);
		}

		/// <inheritdoc/>
		protected override void InsertItem(int index, NavBarItemLink item)
		{
			base.InsertItem(index, item);
			item.Group = _group;
			if (_group.NavBar != null && !_group.NavBar.Items.Contains(item.Item))
				_group.NavBar.Items.Add(item.Item);
			Changed();
		}

		/// <inheritdoc/>
		protected override void RemoveItem(int index)
		{
			NavBarItemLink link = this[index];
			base.RemoveItem(index);
			link.Item.Links.Remove(link);
			Changed();
		}

		/// <inheritdoc/>
		protected override void ClearItems()
		{
			foreach (NavBarItemLink link in this)
				link.Item.Links.Remove(link);
			base.ClearItems();
			Changed();
		}

		private void Changed()
		{
			if (_group.NavBar != null)
				_group.NavBar.LayoutChanged();
		}
	}
}
