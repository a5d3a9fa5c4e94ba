/*
 * Hosts the Self Service Experience explorer's toolbar, with a Launch Self Service button and a
 * Help button. The constructor sends Help clicks to the explorer's OnHelp and registers the launch
 * button as an observer of the explorer's LaunchSelfServiceWeb command, so it needs a non-null
 * explorer. The public Dispose undoes both hookups before the base disposal runs. It then clears
 * the explorer reference, so a second call skips the detaching.
 */
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	/// <summary>
	/// The standard toolbar of the Self Service Experience explorer: Help, and the button that
	/// launches the Self Service web site (the explorer's "LaunchSelfServiceWeb" command, which
	/// also decides whether the button is enabled).
	/// </summary>
	public class SelfServiceExperienceExplorerStandardToolStripPanel : BrariVanToolStripPanel
	{
		#region Constants

		private const int HelpButtonMetadataId = 584;
		private const int LaunchSelfServiceButtonMetadataId = 96070;
		private const int ToolStripMetadataId = 535;
		/// <summary>
		/// Must match the key under which the explorer registers this command's observers.
		/// SelfServiceValuePropositionPanel uses the same key to find the command.
		/// </summary>
		private const string LaunchSelfServiceWebCommandKey = "LaunchSelfServiceWeb";

		#endregion

		#region Fields

		private SelfServiceExperienceExplorer _explorer;
		private System.ComponentModel.IContainer components = null;
		private BrariVanToolStripButton helpToolStripButton;
		private BrariVanToolStripButton launchSelfServiceToolStripButton;
		private BrariVanToolStrip selfServiceExperienceToolStrip;

		#endregion

		#region Constructors

		internal SelfServiceExperienceExplorerStandardToolStripPanel(SelfServiceExperienceExplorer explorer)
		{
			_explorer = explorer;
			InitializeComponent();
			// Handlers are attached here and detached in Dispose, so the panel does not keep the
			// explorer reachable.
			SetUpEventHandlers(true);
		}

		#endregion

		#region Methods

		private void SetUpEventHandlers(bool doAdd)
		{
			if (doAdd)
			{
				helpToolStripButton.Click += _explorer.OnHelp;
				// The indexer on ExplorerCommandObservers must already hold an entry for this key,
				// or registration fails here in the constructor.
				_explorer.ExplorerCommandObservers[LaunchSelfServiceWebCommandKey].Add(launchSelfServiceToolStripButton);
			}
			else
			{
				helpToolStripButton.Click -= _explorer.OnHelp;
				_explorer.ExplorerCommandObservers[LaunchSelfServiceWebCommandKey].Remove(launchSelfServiceToolStripButton);
			}
		}

		public override BrariVanToolStrip ToolStrip
		{
			get { return selfServiceExperienceToolStrip; }
		}

		/// <summary>
		/// Detaches from the explorer, then releases the panel.
		/// </summary>
		public new void Dispose()
		{
			CleanupPanelResources();
			// After the first call _explorer is null, so handlers are detached once only.
			if (_explorer != null)
			{
				SetUpEventHandlers(false);
				_explorer = null;
			}
			base.Dispose();
		}

		/// <summary>
		/// Called by the base disposal. It disposes the designer container when one exists, and
		/// then the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// The same two button metadata leaves are added to both the tool strip and the panel's
		/// container before ConsolidateMetadataIds. The tool strip's saved settings are loaded
		/// under its SettingsKey before EndInit.
		/// </summary>
		private void InitializeComponent()
		{
			MetadataLeaf helpButtonMetadata = new MetadataLeaf();
			MetadataLeaf launchButtonMetadata = new MetadataLeaf();
			MetadataContainer toolStripMetadata = new MetadataContainer();
			this.helpToolStripButton = new BrariVanToolStripButton();
			this.launchSelfServiceToolStripButton = new BrariVanToolStripButton();
			this.selfServiceExperienceToolStrip = new BrariVanToolStrip();
			((System.ComponentModel.ISupportInitialize)(this.selfServiceExperienceToolStrip)).BeginInit();
			this.selfServiceExperienceToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// helpToolStripButton
			// 
			this.helpToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.helpToolStripButton.Image = Resources.help;
			this.helpToolStripButton.ImageTransparentColor = Color.Magenta;
			this.helpToolStripButton.Name = "helpToolStripButton";
			this.helpToolStripButton.Size = new Size(23, 22);
			this.helpToolStripButton.Text = "Help";
			// 
			// launchSelfServiceToolStripButton
			// 
			this.launchSelfServiceToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			this.launchSelfServiceToolStripButton.Image = Resources.self_service_experience_16.ToBitmap();
			this.launchSelfServiceToolStripButton.Name = "launchSelfServiceToolStripButton";
			this.launchSelfServiceToolStripButton.Text = "Launch Self Service";
			// 
			// selfServiceExperienceToolStrip
			// 
			this.selfServiceExperienceToolStrip.Dock = DockStyle.None;
			this.selfServiceExperienceToolStrip.Items.AddRange(new ToolStripItem[] {
				this.launchSelfServiceToolStripButton,
				this.helpToolStripButton});
			this.selfServiceExperienceToolStrip.Location = new Point(0, 0);
			helpButtonMetadata.Id = HelpButtonMetadataId;
			helpButtonMetadata.ThisComponent = this.helpToolStripButton;
			launchButtonMetadata.Id = LaunchSelfServiceButtonMetadataId;
			launchButtonMetadata.ThisComponent = this.launchSelfServiceToolStripButton;
			this.selfServiceExperienceToolStrip.MetadataIds.Add(helpButtonMetadata);
			this.selfServiceExperienceToolStrip.MetadataIds.Add(launchButtonMetadata);
			this.selfServiceExperienceToolStrip.Name = "selfServiceExperienceToolStrip";
			this.selfServiceExperienceToolStrip.SettingsKey = "SelfServiceExperienceToolbar.toolStripContainer.selfServiceExperienceToolStrip";
			this.selfServiceExperienceToolStrip.TabIndex = 0;
			this.selfServiceExperienceToolStrip.Text = "Standard Toolbar";
			this.selfServiceExperienceToolStrip.ToolStripMetadataId = ToolStripMetadataId;
			// 
			// SelfServiceExperienceExplorerStandardToolStripPanel
			// 
			this.Controls.Add(this.selfServiceExperienceToolStrip);
			toolStripMetadata.ComponentName = "selfServiceExperienceToolStrip";
			toolStripMetadata.MetadataIds.Add(helpButtonMetadata);
			toolStripMetadata.MetadataIds.Add(launchButtonMetadata);
			toolStripMetadata.ThisComponent = this.selfServiceExperienceToolStrip;
			this.MetadataIds.Add(toolStripMetadata);
			this.Name = "SelfServiceExperienceExplorerStandardToolStripPanel";
			this.ConsolidateMetadataIds();
			((System.Configuration.IPersistComponentSettings)(this.selfServiceExperienceToolStrip)).LoadComponentSettings();
			((System.ComponentModel.ISupportInitialize)(this.selfServiceExperienceToolStrip)).EndInit();
			this.selfServiceExperienceToolStrip.ResumeLayout(false);
			this.selfServiceExperienceToolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
