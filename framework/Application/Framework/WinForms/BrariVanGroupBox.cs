namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>A group box.</summary>
	public class BrariVanGroupBox : GroupBox
	{
		/// <summary>
		/// An auto-sized box fits its children's own preferred sizes: a filling or auto-sized child
		/// counts by what it needs, not by the size the box gave it (else Mono's layout grows the
		/// box and the child in turn without end).
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			if (!AutoSize)
				return base.GetPreferredSize(proposedSize);
			int width = 0, height = 0;
			foreach (Control child in Controls)
			{
				Size size = child.Dock == DockStyle.Fill || child.AutoSize ? child.GetPreferredSize(Size.Empty) : child.Size;
				width = Math.Max(width, child.Margin.Horizontal + size.Width);
				height = Math.Max(height, child.Margin.Vertical + size.Height);
			}
			Rectangle inner = DisplayRectangle;
			return new Size(width + Padding.Horizontal + Width - inner.Width, height + Padding.Vertical + Height - inner.Height);
		}
	}
}
