using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	partial class ExperienceExplorerStandardToolStripPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            MetadataLeaf metadataLeaf1 = new MetadataLeaf();
            MetadataContainer metadataContainer1 = new MetadataContainer();
            this.helpToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            this.experienceToolStrip = new BrariVan.Application.Framework.WinForms.BrariVanToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.experienceToolStrip)).BeginInit();
            this.experienceToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.help;
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.helpToolStripButton.Text = "Help";
            // 
            // experienceToolStrip
            // 
            this.experienceToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.experienceToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripButton});
            this.experienceToolStrip.Location = new System.Drawing.Point(0, 0);
            metadataLeaf1.ComponentName = null;
            metadataLeaf1.Id = 584;
            metadataLeaf1.ThisComponent = this.helpToolStripButton;
            this.experienceToolStrip.MetadataIds.Add(metadataLeaf1);
            this.experienceToolStrip.Name = "experienceToolStrip";
            this.experienceToolStrip.SettingsKey = "ExperienceToolbar.toolStripContainer.experienceToolStrip";
            this.experienceToolStrip.Size = new System.Drawing.Size(64, 25);
            this.experienceToolStrip.TabIndex = 0;
            this.experienceToolStrip.Text = "Standard Toolbar";
            this.experienceToolStrip.ToolStripMetadataId = 535;
            // 
            // ExperienceExplorerStandardToolStripPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.experienceToolStrip);
            metadataContainer1.ComponentName = "experienceToolStrip";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.ThisComponent = this.experienceToolStrip;
            this.MetadataIds.Add(metadataContainer1);
            this.Name = "ExperienceExplorerStandardToolStripPanel";
            this.Size = new System.Drawing.Size(83, 56);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.experienceToolStrip)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.experienceToolStrip)).EndInit();
            this.experienceToolStrip.ResumeLayout(false);
            this.experienceToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

        private BrariVanToolStripButton helpToolStripButton;
        private BrariVanToolStrip experienceToolStrip;
	}
}
