namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>A panel that holds a tool strip an explorer shows in the main window (see <see cref="AOM.ToolbarManager"/>).</summary>
	public class BrariVanToolStripPanel : BrariVanPanel
	{
		/// <summary>The tool strip; null for none.</summary>
		public virtual BrariVanToolStrip ToolStrip
		{
			get { return null; }
		}

		/// <summary>Takes the tool strip back from the main window and keeps its user settings.</summary>
		protected void CleanupPanelResources()
		{
			BrariVanToolStrip toolStrip = ToolStrip;
			if (toolStrip == null || toolStrip.IsDisposed)
				return;
			toolStrip.SaveComponentSettings();
			if (toolStrip.Parent != this)
			{
				if (toolStrip.Parent != null)
					toolStrip.Parent.Controls.Remove(toolStrip);
				Controls.Add(toolStrip);
			}
		}
	}
}
