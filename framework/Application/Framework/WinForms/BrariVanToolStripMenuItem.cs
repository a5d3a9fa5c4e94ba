namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>A menu item.</summary>
	public class BrariVanToolStripMenuItem : ToolStripMenuItem
	{
		/// <summary>Creates the item.</summary>
		public BrariVanToolStripMenuItem()
		{
		}

		/// <summary>Creates the item with its text.</summary>
		public BrariVanToolStripMenuItem(string text)
			: base(text)
		{
		}

		/// <summary>Creates the item with its text, image and click handler.</summary>
		public BrariVanToolStripMenuItem(string text, Image image, EventHandler onClick)
			: base(text, image, onClick)
		{
		}

		/// <summary>
		/// Gets or sets the shortcut keys. Mono registers a shortcut only as the item joins its menu
		/// (or while the menu is shown), so an item already in a menu joins it again.
		/// </summary>
		public new Keys ShortcutKeys
		{
			get { return base.ShortcutKeys; }
			set
			{
				base.ShortcutKeys = value;
				if (Owner != null && value != Keys.None)
					Owner.Items.Insert(Owner.Items.IndexOf(this), this);
			}
		}
	}
}
