/*
 * Shows the named and concurrent technician license charts stacked in one group box. When the
 * panel binds to data, each chart is shown or hidden by whether its license item is licensed, and
 * RefreshData passes a refresh on to both charts.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using BrariVan.Core.SessionManagement;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Configuration;
using BrariVan.Core.SystemHealth;
using BrariVan.Core.Security;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;
using BrariVan.Business.Administration;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;


namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class TechnicianLicenseChartControl : BrariVanPanel
	{
		private IContainer components;
		private BrariVanGroupBox techGroupBox;
		private TableLayoutPanel tableLayoutPanel1;
		private LicenseChartControl licenseChartConcurrent;
		private LicenseChartControl licenseChartNamed;

		public TechnicianLicenseChartControl()
		{
			InitializeComponent();
		}

		protected override void BindPanelToData()
		{
			base.BindPanelToData();

			// The license lookup only happens while TDE is running; otherwise both charts keep
			// their current visibility.
			if (TDE.IsRunning)
				CheckLicense();
		}

		private void CheckLicense()
		{
			// Each chart's visibility follows its own license item, so either chart, both or
			// neither may show.
			licenseChartNamed.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.NamedUsers);
			licenseChartConcurrent.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.ConcurrentUsers);
		}

		/// <summary>
		/// Both charts are refreshed even when hidden, so a chart shows current data if it later
		/// becomes visible.
		/// </summary>
		public void RefreshData()
		{
			licenseChartNamed.RefreshData();
			licenseChartConcurrent.RefreshData();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadata1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadata2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadata3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadata4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadata5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadata6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadata7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadata8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadata9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadata10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadata11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadata12 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadata13 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			this.techGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.licenseChartConcurrent = new BrariVan.Application.TechnicianClient.AddIn.Administration.LicenseChartControl();
			this.licenseChartNamed = new BrariVan.Application.TechnicianClient.AddIn.Administration.LicenseChartControl();
			this.techGroupBox.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// techGroupBox
			// 
			this.techGroupBox.AutoSize = true;
			this.techGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.techGroupBox.Controls.Add(this.tableLayoutPanel1);
			this.techGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.techGroupBox.Location = new System.Drawing.Point(0, 0);
			this.techGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.techGroupBox.Name = "techGroupBox";
			this.techGroupBox.Size = new System.Drawing.Size(400, 201);
			this.techGroupBox.TabIndex = 0;
			this.techGroupBox.TabStop = false;
			this.techGroupBox.Text = "Technician Licenses";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.licenseChartConcurrent, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.licenseChartNamed, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(394, 182);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// licenseChartConcurrent
			// 
			this.licenseChartConcurrent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.licenseChartConcurrent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.licenseChartConcurrent.LicenseChartType = ((BrariVan.Core.BOM.Administration.LicenseTypeValue)(1));
			this.licenseChartConcurrent.Location = new System.Drawing.Point(0, 96);
			this.licenseChartConcurrent.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			metadata1.ComponentName = "licenseNameLabel";
			metadata1.Id = -1;
			metadata2.ComponentName = "licenseStatusLongLabel";
			metadata2.Id = -1;
			metadata3.ComponentName = "licenseOwnedLabel";
			metadata3.Id = -1;
			metadata3.ThisComponent = null;
			metadata4.ComponentName = "licensePurchaseLinkLabel";
			metadata4.Id = -1;
			metadata4.ThisComponent = null;
			metadata5.ComponentName = "licenseStatusShortLabel";
			metadata5.Id = -1;
			metadata5.ThisComponent = null;
			this.licenseChartConcurrent.MetadataIds.Add(metadata1);
			this.licenseChartConcurrent.MetadataIds.Add(metadata2);
			this.licenseChartConcurrent.MetadataIds.Add(metadata3);
			this.licenseChartConcurrent.MetadataIds.Add(metadata4);
			this.licenseChartConcurrent.MetadataIds.Add(metadata5);
			this.licenseChartConcurrent.Name = "licenseChartConcurrent";
			this.licenseChartConcurrent.Size = new System.Drawing.Size(394, 86);
			this.licenseChartConcurrent.TabIndex = 0;
			this.licenseChartConcurrent.TabStop = false;
			this.licenseChartConcurrent.ConsolidateMetadataIds();
			// 
			// licenseChartNamed
			// 
			this.licenseChartNamed.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.licenseChartNamed.Dock = System.Windows.Forms.DockStyle.Fill;
			this.licenseChartNamed.LicenseChartType = ((BrariVan.Core.BOM.Administration.LicenseTypeValue)(0));
			this.licenseChartNamed.Location = new System.Drawing.Point(0, 0);
			this.licenseChartNamed.Margin = new System.Windows.Forms.Padding(0);
			metadata6.ComponentName = "licenseNameLabel";
			metadata6.Id = -1;
			metadata7.ComponentName = "licenseStatusLongLabel";
			metadata7.Id = -1;
			metadata8.ComponentName = "licenseOwnedLabel";
			metadata8.Id = -1;
			metadata8.ThisComponent = null;
			metadata9.ComponentName = "licensePurchaseLinkLabel";
			metadata9.Id = -1;
			metadata9.ThisComponent = null;
			metadata10.ComponentName = "licenseStatusShortLabel";
			metadata10.Id = -1;
			metadata10.ThisComponent = null;
			this.licenseChartNamed.MetadataIds.Add(metadata6);
			this.licenseChartNamed.MetadataIds.Add(metadata7);
			this.licenseChartNamed.MetadataIds.Add(metadata8);
			this.licenseChartNamed.MetadataIds.Add(metadata9);
			this.licenseChartNamed.MetadataIds.Add(metadata10);
			this.licenseChartNamed.Name = "licenseChartNamed";
			this.licenseChartNamed.Size = new System.Drawing.Size(394, 86);
			this.licenseChartNamed.TabIndex = 0;
			this.licenseChartNamed.TabStop = false;
			this.licenseChartNamed.ConsolidateMetadataIds();
			// 
			// TechnicianLicenseChartControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.techGroupBox);
			metadata11.ComponentName = "techGroupBox";
			metadata11.Id = 6971;
			metadata11.ThisComponent = this.techGroupBox;
			metadata12.ComponentName = "LicenseChartControl";
			metadata12.MetadataIds.Add(metadata1);
			metadata12.MetadataIds.Add(metadata2);
			metadata12.MetadataIds.Add(metadata3);
			metadata12.MetadataIds.Add(metadata4);
			metadata12.MetadataIds.Add(metadata5);
			metadata12.ThisComponent = this.licenseChartConcurrent;
			metadata13.ComponentName = "LicenseChartControl";
			metadata13.MetadataIds.Add(metadata6);
			metadata13.MetadataIds.Add(metadata7);
			metadata13.MetadataIds.Add(metadata8);
			metadata13.MetadataIds.Add(metadata9);
			metadata13.MetadataIds.Add(metadata10);
			metadata13.ThisComponent = this.licenseChartNamed;
			this.MetadataIds.Add(metadata11);
			this.MetadataIds.Add(metadata12);
			this.MetadataIds.Add(metadata13);
			this.Name = "TechnicianLicenseChartControl";
			this.Size = new System.Drawing.Size(400, 201);
			this.ConsolidateMetadataIds();
			this.techGroupBox.ResumeLayout(false);
			this.techGroupBox.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
