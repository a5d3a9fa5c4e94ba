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
	}
}
