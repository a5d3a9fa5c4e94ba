// Stands in for DevExpress Utils.Menu (DXSubMenuItem).
namespace DevExpress.Utils.Menu
{
	using System.Windows.Forms;

	/// <summary>A menu item with items of its own.</summary>
	public class DXSubMenuItem : DXMenuItem
	{
		private readonly DXMenuItemCollection _items = new DXMenuItemCollection();

		/// <summary>An empty submenu.</summary>
		public DXSubMenuItem()
		{
		}

		/// <summary>A submenu showing <paramref name="caption"/>.</summary>
		public DXSubMenuItem(string caption) : base(caption)
		{
		}

		/// <summary>The items.</summary>
		public DXMenuItemCollection Items { get { return _items; } }

		/// <summary>The visible items as WinForms menu items.</summary>
		internal ToolStripItem[] CreateToolStripItems()
		{
			System.Collections.Generic.List<ToolStripItem> items = new System.Collections.Generic.List<ToolStripItem>();
			foreach (DXMenuItem item in _items)
			{
				if (!item.Visible)
					continue;
				if (item.BeginGroup && items.Count > 0)
					items.Add(new ToolStripSeparator());
				DXMenuItem source = item;
				ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Caption, item.Image, (s, e) => source.PerformClick());
				menuItem.Enabled = item.Enabled;
				DXSubMenuItem sub = item as DXSubMenuItem;
				if (sub != null)
					menuItem.DropDownItems.AddRange(sub.CreateToolStripItems());
				items.Add(menuItem);
			}
			return items.ToArray();
		}
	}
}
