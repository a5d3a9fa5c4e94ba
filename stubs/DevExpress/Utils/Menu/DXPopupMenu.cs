// Stands in for DevExpress Utils.Menu (DXPopupMenu).
namespace DevExpress.Utils.Menu
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>A popup menu, shown as a WinForms context menu.</summary>
	public class DXPopupMenu : DXSubMenuItem
	{
		/// <summary>Shows the visible items at <paramref name="point"/> of <paramref name="control"/>.</summary>
		public void ShowPopup(Control control, Point point)
		{
			ContextMenuStrip strip = new ContextMenuStrip();
			strip.Items.AddRange(CreateToolStripItems());
			strip.Closed += (s, e) => strip.BeginInvoke(new MethodInvoker(strip.Dispose));
			if (strip.Items.Count > 0)
				strip.Show(control, point);
		}
	}
}
