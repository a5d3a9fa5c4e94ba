namespace BrariVan.Application.Framework.WinForms.AOM
{
	using System.Collections.Generic;
	using System.Windows.Forms;
	using BrariVan.Application.Framework.WinForms;

	/// <summary>Shows the tool strips of an explorer at the top of the main window while the explorer is active.</summary>
	public class ToolbarManager
	{
		#region Fields

		private const string ToolbarPanelName = "BrariVanToolbarPanel";

		private readonly BrariVanApplicationExplorer _explorer;
		private readonly List<KeyValuePair<BrariVanToolStripPanel, BrariVanToolStrip>> _shown = new List<KeyValuePair<BrariVanToolStripPanel, BrariVanToolStrip>>();

		#endregion

		/// <summary>Creates the manager of <paramref name="explorer"/>'s tool strips.</summary>
		public ToolbarManager(BrariVanApplicationExplorer explorer)
		{
			_explorer = explorer;
		}

		/// <summary>Moves the tool strips of <paramref name="panels"/> into the main window.</summary>
		public void BuildToolbar(params BrariVanToolStripPanel[] panels)
		{
			CleanUp();
			Panel target = FindToolbarPanel(true);
			if (target == null)
				return;
			foreach (BrariVanToolStripPanel panel in panels)
			{
				BrariVanToolStrip toolStrip = panel == null ? null : panel.ToolStrip;
				if (toolStrip == null)
					continue;
				panel.ApplyMetadata();
				panel.Controls.Remove(toolStrip);
				// One row each, in order (a ToolStripPanel under Mono keeps one row and lays its strips over each other).
				toolStrip.Dock = DockStyle.Top;
				target.Controls.Add(toolStrip);
				toolStrip.BringToFront();
				_shown.Add(new KeyValuePair<BrariVanToolStripPanel, BrariVanToolStrip>(panel, toolStrip));
			}
		}

		/// <summary>Gives the tool strips back to their panels.</summary>
		public void CleanUp()
		{
			foreach (KeyValuePair<BrariVanToolStripPanel, BrariVanToolStrip> shown in _shown)
			{
				if (shown.Value.IsDisposed || shown.Key.IsDisposed)
					continue;
				if (shown.Value.Parent != null)
					shown.Value.Parent.Controls.Remove(shown.Value);
				shown.Key.Controls.Add(shown.Value);
			}
			_shown.Clear();
		}

		private Panel FindToolbarPanel(bool create)
		{
			Form form = _explorer.ParentForm;
			if (form == null)
				return null;
			Control[] found = form.Controls.Find(ToolbarPanelName, false);
			if (found.Length > 0)
				return (Panel)found[0];
			if (!create)
				return null;
			Panel panel = new Panel();
			panel.Name = ToolbarPanelName;
			panel.Dock = DockStyle.Top;
			panel.AutoSize = true;
			panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			form.Controls.Add(panel);
			return panel;
		}
	}
}
