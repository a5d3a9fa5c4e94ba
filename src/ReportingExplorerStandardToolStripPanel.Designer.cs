using System.ComponentModel;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	internal partial class ReportingExplorerStandardToolStripPanel
	{
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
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
			BrariVan.Application.Framework.WinForms.MetadataLeaf importReportMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf exportReportMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf deleteReportMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf helpMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf previewReportMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf printReportMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer reportingToolStripMetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			this.importReportToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
			this.exportReportToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
			this.deleteReportToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
			this.helpToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
			this.previewReportToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
			this.printReportToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
			this.reportingToolStrip = new BrariVan.Application.Framework.WinForms.BrariVanToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			((System.ComponentModel.ISupportInitialize)(this.reportingToolStrip)).BeginInit();
			this.reportingToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// importReportToolStripButton
			// 
			this.importReportToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.importReportToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.importreport;
			this.importReportToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.importReportToolStripButton.Name = "importReportToolStripButton";
			this.importReportToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.importReportToolStripButton.Text = "Import Report";
			// 
			// exportReportToolStripButton
			// 
			this.exportReportToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.exportReportToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.exportreport;
			this.exportReportToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.exportReportToolStripButton.Name = "exportReportToolStripButton";
			this.exportReportToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.exportReportToolStripButton.Text = "Export Report";
			// 
			// deleteReportToolStripButton
			// 
			this.deleteReportToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deleteReportToolStripButton.Enabled = false;
			this.deleteReportToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.delete_report;
			this.deleteReportToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.deleteReportToolStripButton.Name = "deleteReportToolStripButton";
			this.deleteReportToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.deleteReportToolStripButton.Text = "Delete Report";
			this.deleteReportToolStripButton.ToolTipText = "Delete Report";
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
			// previewReportToolStripButton
			// 
			this.previewReportToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.previewReportToolStripButton.Enabled = false;
			this.previewReportToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.previewreport;
			this.previewReportToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.previewReportToolStripButton.Name = "previewReportToolStripButton";
			this.previewReportToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.previewReportToolStripButton.Text = "Preview Report";
			this.previewReportToolStripButton.ToolTipText = "Preview Report";
			// 
			// printReportToolStripButton
			// 
			this.printReportToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.printReportToolStripButton.Enabled = false;
			this.printReportToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.print_report;
			this.printReportToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printReportToolStripButton.Name = "printReportToolStripButton";
			this.printReportToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.printReportToolStripButton.Text = "Print Report";
			this.printReportToolStripButton.ToolTipText = "Print Report";
			// 
			// reportingToolStrip
			// 
			this.reportingToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.reportingToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																									this.previewReportToolStripButton,
																									this.printReportToolStripButton,
																									this.toolStripSeparator1,
																									this.importReportToolStripButton,
																									this.exportReportToolStripButton,
																									this.toolStripSeparator2,
																									this.deleteReportToolStripButton,
																									this.toolStripSeparator3,
																									this.helpToolStripButton});
			this.reportingToolStrip.Location = new System.Drawing.Point(0, 0);
			importReportMetadataLeaf.ComponentName = null;
			importReportMetadataLeaf.Id = 3513;
			importReportMetadataLeaf.ThisComponent = this.importReportToolStripButton;
			exportReportMetadataLeaf.ComponentName = null;
			exportReportMetadataLeaf.Id = 3514;
			exportReportMetadataLeaf.ThisComponent = this.exportReportToolStripButton;
			deleteReportMetadataLeaf.ComponentName = null;
			deleteReportMetadataLeaf.Id = 571;
			deleteReportMetadataLeaf.ThisComponent = this.deleteReportToolStripButton;
			helpMetadataLeaf.ComponentName = null;
			helpMetadataLeaf.Id = 584;
			helpMetadataLeaf.ThisComponent = this.helpToolStripButton;
			previewReportMetadataLeaf.ComponentName = null;
			previewReportMetadataLeaf.Id = 4793;
			previewReportMetadataLeaf.ThisComponent = this.previewReportToolStripButton;
			printReportMetadataLeaf.ComponentName = null;
			printReportMetadataLeaf.Id = 569;
			printReportMetadataLeaf.ThisComponent = this.printReportToolStripButton;
			this.reportingToolStrip.MetadataIds.Add(importReportMetadataLeaf);
			this.reportingToolStrip.MetadataIds.Add(exportReportMetadataLeaf);
			this.reportingToolStrip.MetadataIds.Add(deleteReportMetadataLeaf);
			this.reportingToolStrip.MetadataIds.Add(helpMetadataLeaf);
			this.reportingToolStrip.MetadataIds.Add(previewReportMetadataLeaf);
			this.reportingToolStrip.MetadataIds.Add(printReportMetadataLeaf);
			this.reportingToolStrip.Name = "reportingToolStrip";
			this.reportingToolStrip.SettingsKey = "ReportingToolbar.toolStripContainer.reportingToolStrip";
			this.reportingToolStrip.Size = new System.Drawing.Size(197, 25);
			this.reportingToolStrip.TabIndex = 0;
			this.reportingToolStrip.Text = "Standard Toolbar";
			this.reportingToolStrip.ToolStripMetadataId = 535;
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// ReportingExplorerStandardToolStripPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.reportingToolStrip);
			reportingToolStripMetadataContainer.ComponentName = "reportingToolStrip";
			reportingToolStripMetadataContainer.MetadataIds.Add(importReportMetadataLeaf);
			reportingToolStripMetadataContainer.MetadataIds.Add(exportReportMetadataLeaf);
			reportingToolStripMetadataContainer.MetadataIds.Add(deleteReportMetadataLeaf);
			reportingToolStripMetadataContainer.MetadataIds.Add(helpMetadataLeaf);
			reportingToolStripMetadataContainer.MetadataIds.Add(previewReportMetadataLeaf);
			reportingToolStripMetadataContainer.MetadataIds.Add(printReportMetadataLeaf);
			reportingToolStripMetadataContainer.ThisComponent = this.reportingToolStrip;
			this.MetadataIds.Add(reportingToolStripMetadataContainer);
			this.Name = "ReportingExplorerStandardToolStripPanel";
			this.Size = new System.Drawing.Size(253, 43);
			this.ConsolidateMetadataIds();
			((System.Configuration.IPersistComponentSettings)(this.reportingToolStrip)).LoadComponentSettings();
			((System.ComponentModel.ISupportInitialize)(this.reportingToolStrip)).EndInit();
			this.reportingToolStrip.ResumeLayout(false);
			this.reportingToolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton previewReportToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton printReportToolStripButton;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton deleteReportToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton helpToolStripButton;
		private IContainer components;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStrip reportingToolStrip;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton importReportToolStripButton;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton exportReportToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	}
}
