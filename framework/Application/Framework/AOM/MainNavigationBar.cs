namespace BrariVan.Application.Framework.AOM
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	/// <summary>
	/// The navigation bar: one button per module (<see cref="NavigationBarItem"/>) and, above them,
	/// the selected item's <see cref="NavigationBarItem.ContainerControl"/>. The host docks
	/// <see cref="Control"/> in its window and handles <see cref="ItemClicked"/> (e.g. with
	/// <see cref="TDE.ActivateExplorer"/>).
	/// </summary>
	public class MainNavigationBar : CommandBar
	{
		#region Fields

		private readonly Dictionary<string, NavigationBarItem> _items = new Dictionary<string, NavigationBarItem>();
		private readonly Dictionary<string, ToolStripButton> _buttons = new Dictionary<string, ToolStripButton>();
		private readonly Panel _control = new Panel();
		private readonly Panel _content = new Panel();
		private readonly ToolStrip _buttonStrip = new ToolStrip();
		private NavigationBarItem _selectedItem;

		#endregion

		/// <summary>Creates an empty navigation bar.</summary>
		public MainNavigationBar()
			: base(CommandBarName.MainNavigationBar)
		{
			_content.Dock = DockStyle.Fill;
			_buttonStrip.Dock = DockStyle.Bottom;
			_buttonStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
			_buttonStrip.GripStyle = ToolStripGripStyle.Hidden;
			_control.Controls.Add(_content);
			_control.Controls.Add(_buttonStrip);
		}

		/// <summary>Raised when the user clicks an item's button.</summary>
		public event EventHandler<ItemEventArgs> ItemClicked;

		#region Properties

		/// <summary>Gets the control the host shows.</summary>
		public Control Control
		{
			get { return _control; }
		}

		/// <summary>Gets the items by key (module name).</summary>
		public IDictionary<string, NavigationBarItem> Items
		{
			get { return _items; }
		}

		/// <summary>Gets the item with <paramref name="key"/>, or null.</summary>
		public NavigationBarItem this[string key]
		{
			get
			{
				NavigationBarItem item;
				_items.TryGetValue(key, out item);
				return item;
			}
		}

		/// <summary>Gets the selected item, or null.</summary>
		public NavigationBarItem SelectedItem
		{
			get { return _selectedItem; }
		}

		#endregion

		#region Methods

		/// <summary>Adds <paramref name="item"/> with a button.</summary>
		public void Add(NavigationBarItem item)
		{
			if (item == null || _items.ContainsKey(item.Key))
			{
				return;
			}

			_items.Add(item.Key, item);
			ToolStripButton button = new ToolStripButton(item.Text, item.Icon == null ? null : item.Icon.ToBitmap());
			button.Name = item.Key;
			button.TextImageRelation = TextImageRelation.ImageBeforeText;
			button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			button.Click += delegate { OnItemClicked(item); };
			_buttons.Add(item.Key, button);
			_buttonStrip.Items.Add(button);
		}

		/// <summary>Sets the control <paramref name="item"/> shows while selected.</summary>
		public void AddContainerControl(NavigationBarItem item, Control control)
		{
			if (item.ContainerControl != null && item.ContainerControl != control)
			{
				_content.Controls.Remove(item.ContainerControl);
			}

			item.ContainerControl = control;
			if (control != null)
			{
				control.Dock = DockStyle.Fill;
				control.Visible = item == _selectedItem;
				if (!_content.Controls.Contains(control))
				{
					_content.Controls.Add(control);
				}
			}
		}

		/// <summary>Selects <paramref name="item"/>: its button is checked and its control shown.</summary>
		public void Select(NavigationBarItem item)
		{
			_selectedItem = item;
			foreach (NavigationBarItem each in _items.Values)
			{
				_buttons[each.Key].Checked = each == item;
				if (each.ContainerControl != null)
				{
					each.ContainerControl.Visible = each == item;
				}
			}
		}

		/// <summary>Selects <paramref name="item"/> and raises <see cref="ItemClicked"/>.</summary>
		public void PerformClick(NavigationBarItem item)
		{
			OnItemClicked(item);
		}

		private void OnItemClicked(NavigationBarItem item)
		{
			Select(item);
			EventHandler<ItemEventArgs> handler = ItemClicked;
			if (handler != null)
			{
				handler(this, new ItemEventArgs(item.Key, item));
			}
		}

		#endregion
	}
}
