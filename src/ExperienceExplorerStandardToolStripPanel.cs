/*
 * Hosts the explorer's standard tool strip with one help button. The button's Click is wired to
 * the owning explorer's OnHelp after InitializeComponent has created the button, and it is unwired
 * again on Dispose.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	partial class ExperienceExplorerStandardToolStripPanel : BrariVanToolStripPanel
	{
		private ExperienceExplorer _experienceExplorer;

		internal ExperienceExplorerStandardToolStripPanel(ExperienceExplorer experienceExplorer)
		{
			_experienceExplorer = experienceExplorer;
			InitializeComponent();
			SetUpEventHandlers(true);
		}

		private void SetUpEventHandlers(bool doAdd)
		{
			if (doAdd) {
				helpToolStripButton.Click += _experienceExplorer.OnHelp;
			}
			else {
				helpToolStripButton.Click -= _experienceExplorer.OnHelp;
			}
		}

		public override BrariVanToolStrip ToolStrip
		{
			get
			{
				return experienceToolStrip;
			}
		}

		/// <summary>
		/// This hides the base Dispose rather than overriding it, so it runs only when called
		/// through this type. The handler is detached before the explorer reference is cleared,
		/// because the removal reads that reference.
		/// </summary>
		public new void Dispose()
		{
			CleanupPanelResources();
			SetUpEventHandlers(false);
			_experienceExplorer = null;
			base.Dispose();
		}
	}
}
