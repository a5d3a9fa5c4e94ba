namespace BrariVan.Application.Framework.AOM
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.WinForms;

	/// <summary>
	/// A menu of the <see cref="MainMenuBar"/> or an item of one: it wraps the
	/// <see cref="ToolStripMenuItem"/> (<see cref="MenuItem"/>) the host's menu strip shows, and
	/// holds its sub-items by key (e.g. "Tools.AdminConsole").
	/// </summary>
	public class MenuBarItem
	{
		#region Fields

		private readonly string _key;
		private readonly BrariVanToolStripMenuItem _menuItem;
		private readonly Dictionary<string, MenuBarItem> _items = new Dictionary<string, MenuBarItem>();
		private readonly Dictionary<string, ToolStripSeparator> _separators = new Dictionary<string, ToolStripSeparator>();

		#endregion

		/// <summary>Creates an item with <paramref name="key"/> and <paramref name="text"/>.</summary>
		public MenuBarItem(string key, string text, Image image)
		{
			_key = key;
			_menuItem = new BrariVanToolStripMenuItem(text, image, null);
			_menuItem.Name = key;
			_menuItem.Click += MenuItem_Click;
		}

		/// <summary>Raised when the user clicks the item.</summary>
		public event EventHandler<ItemEventArgs> Click;

		#region Properties

		/// <summary>Gets the item key.</summary>
		public string Key
		{
			get { return _key; }
		}

		/// <summary>Gets the menu item shown.</summary>
		public ToolStripMenuItem MenuItem
		{
			get { return _menuItem; }
		}

		/// <summary>Gets the sub-item with <paramref name="key"/>, or null.</summary>
		public MenuBarItem this[string key]
		{
			get
			{
				MenuBarItem item;
				_items.TryGetValue(key, out item);
				return item;
			}
		}

		/// <summary>Gets or sets the text.</summary>
		public string Text
		{
			get { return _menuItem.Text; }
			set { _menuItem.Text = value; }
		}

		/// <summary>Gets or sets whether the item can be clicked.</summary>
		public bool Enabled
		{
			get { return _menuItem.Enabled; }
			set { _menuItem.Enabled = value; }
		}

		/// <summary>Gets or sets whether the item is shown.</summary>
		public bool Visible
		{
			// ToolStripItem.Visible reads false while the menu is closed; Available keeps the set value.
			get { return _menuItem.Available; }
			set { _menuItem.Available = value; }
		}

		/// <summary>Gets or sets the shortcut keys.</summary>
		public Keys ShortcutKeys
		{
			get { return _menuItem.ShortcutKeys; }
			set { _menuItem.ShortcutKeys = value; }
		}

		#endregion

		#region Methods

		/// <summary>Adds a sub-item labelled with the text of <paramref name="metadataId"/>.</summary>
		public MenuBarItem Add(string key, int metadataId)
		{
			return Add(key, TDE.GetLabel(metadataId), null, -1);
		}

		/// <summary>Adds a sub-item with the text of <paramref name="metadataId"/> and <paramref name="image"/>.</summary>
		public MenuBarItem Add(string key, int metadataId, Image image)
		{
			return Add(key, TDE.GetLabel(metadataId), image, -1);
		}

		/// <summary>Inserts a sub-item with <paramref name="image"/> at <paramref name="index"/> (-1 or past the end: last).</summary>
		public MenuBarItem Add(string key, int metadataId, Image image, int index)
		{
			return Add(key, TDE.GetLabel(metadataId), image, index);
		}

		/// <summary>Adds a sub-item with the text of <paramref name="metadataId"/> and <paramref name="icon"/>.</summary>
		public MenuBarItem Add(string key, int metadataId, Icon icon)
		{
			return Add(key, metadataId, icon, -1);
		}

		/// <summary>Inserts a sub-item at <paramref name="index"/> (-1 or past the end: last).</summary>
		public MenuBarItem Add(string key, int metadataId, Icon icon, int index)
		{
			return Add(key, TDE.GetLabel(metadataId), icon == null ? null : icon.ToBitmap(), index);
		}

		/// <summary>Inserts a sub-item with <paramref name="text"/> at <paramref name="index"/> (-1: last).</summary>
		public MenuBarItem Add(string key, string text, Image image, int index)
		{
			Remove(key);
			MenuBarItem item = new MenuBarItem(key, text, image);
			_items.Add(key, item);
			Insert(item.MenuItem, index);
			return item;
		}

		/// <summary>Inserts a separator with <paramref name="key"/> at <paramref name="index"/> (-1: last).</summary>
		public void AddSeparator(string key, int index)
		{
			Remove(key);
			ToolStripSeparator separator = new ToolStripSeparator();
			separator.Name = key;
			_separators.Add(key, separator);
			Insert(separator, index);
		}

		/// <summary>Removes the sub-item or separator with <paramref name="key"/>.</summary>
		public void Remove(string key)
		{
			MenuBarItem item;
			if (_items.TryGetValue(key, out item))
			{
				_items.Remove(key);
				_menuItem.DropDownItems.Remove(item.MenuItem);
				item.MenuItem.Dispose();
			}

			ToolStripSeparator separator;
			if (_separators.TryGetValue(key, out separator))
			{
				_separators.Remove(key);
				_menuItem.DropDownItems.Remove(separator);
				separator.Dispose();
			}
		}

		/// <summary>Raises <see cref="Click"/> as a click on the item does.</summary>
		public void PerformClick()
		{
			EventHandler<ItemEventArgs> handler = Click;
			if (handler != null && Enabled)
			{
				handler(this, new ItemEventArgs(_key, this));
			}
		}

		private void Insert(ToolStripItem item, int index)
		{
			ToolStripItemCollection items = _menuItem.DropDownItems;
			if (index < 0 || index > items.Count)
			{
				items.Add(item);
			}
			else
			{
				items.Insert(index, item);
			}
		}

		private void MenuItem_Click(object sender, EventArgs e)
		{
			PerformClick();
		}

		#endregion
	}
}
