using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class LicenseAllocationPanel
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

        #region  Component Designer generated code

        /// <summary>  
        ///  Required method for Designer support - do not modify  
        ///  the contents of this method with the code editor.  
        /// </summary>
        private void InitializeComponent()
        {
            this._brariVanLinkLabel1 = new BrariVanLinkLabel();
            this.technicianLicenseChartControl1 = new TechnicianLicenseChartControl();
            this.userGroupBox = new BrariVanGroupBox();
            this.licenseChartSelfService = new LicenseChartControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.userGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _brariVanLinkLabel1
            // 
            this._brariVanLinkLabel1.AutoSize = true;
            this._brariVanLinkLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this._brariVanLinkLabel1.Location = new System.Drawing.Point(0, 298);
            this._brariVanLinkLabel1.Margin = new System.Windows.Forms.Padding(0);
            this._brariVanLinkLabel1.Name = "_brariVanLinkLabel1";
            this._brariVanLinkLabel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._brariVanLinkLabel1.Size = new System.Drawing.Size(164, 23);
            this._brariVanLinkLabel1.TabIndex = 2;
            this._brariVanLinkLabel1.TabStop = true;
            this._brariVanLinkLabel1.Text = "Contact us to order more licenses";
            this._brariVanLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOrderLinkClicked);
            // 
            // technicianLicenseChartControl1
            // 
            this.technicianLicenseChartControl1.AutoSize = true;
            this.technicianLicenseChartControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.technicianLicenseChartControl1.Location = new System.Drawing.Point(0, 97);
            var leaf1 = new MetadataLeaf();
            leaf1.ComponentName = ("techGroupBox");
            leaf1.Id = ((int)(6971));
            var container1 = new MetadataContainer();
            container1.ComponentName = ("licenseChartConcurrent");
            var leaf2 = new MetadataLeaf();
            leaf2.ComponentName = ("licenseNameLabel");
            leaf2.Id = ((int)(-1));
            var leaf3 = new MetadataLeaf();
            leaf3.ComponentName = ("licenseStatusLongLabel");
            leaf3.Id = ((int)(-1));
            var leaf4 = new MetadataLeaf();
            leaf4.ComponentName = ("licenseOwnedLabel");
            leaf4.Id = ((int)(-1));
            leaf4.ThisComponent = (null);
            var leaf5 = new MetadataLeaf();
            leaf5.ComponentName = ("licensePurchaseLinkLabel");
            leaf5.Id = ((int)(-1));
            leaf5.ThisComponent = (null);
            var leaf6 = new MetadataLeaf();
            leaf6.ComponentName = ("licenseStatusShortLabel");
            leaf6.Id = ((int)(-1));
            leaf6.ThisComponent = (null);
            container1.MetadataIds.Add(leaf2);
            container1.MetadataIds.Add(leaf3);
            container1.MetadataIds.Add(leaf4);
            container1.MetadataIds.Add(leaf5);
            container1.MetadataIds.Add(leaf6);
            var container2 = new MetadataContainer();
            container2.ComponentName = ("licenseChartNamed");
            var leaf7 = new MetadataLeaf();
            leaf7.ComponentName = ("licenseNameLabel");
            leaf7.Id = ((int)(-1));
            var leaf8 = new MetadataLeaf();
            leaf8.ComponentName = ("licenseStatusLongLabel");
            leaf8.Id = ((int)(-1));
            var leaf9 = new MetadataLeaf();
            leaf9.ComponentName = ("licenseOwnedLabel");
            leaf9.Id = ((int)(-1));
            leaf9.ThisComponent = (null);
            var leaf10 = new MetadataLeaf();
            leaf10.ComponentName = ("licensePurchaseLinkLabel");
            leaf10.Id = ((int)(-1));
            leaf10.ThisComponent = (null);
            var leaf11 = new MetadataLeaf();
            leaf11.ComponentName = ("licenseStatusShortLabel");
            leaf11.Id = ((int)(-1));
            leaf11.ThisComponent = (null);
            container2.MetadataIds.Add(leaf7);
            container2.MetadataIds.Add(leaf8);
            container2.MetadataIds.Add(leaf9);
            container2.MetadataIds.Add(leaf10);
            container2.MetadataIds.Add(leaf11);
            this.technicianLicenseChartControl1.MetadataIds.Add(leaf1);
            this.technicianLicenseChartControl1.MetadataIds.Add(container1);
            this.technicianLicenseChartControl1.MetadataIds.Add(container2);
            this.technicianLicenseChartControl1.Name = "technicianLicenseChartControl1";
            this.technicianLicenseChartControl1.Size = new System.Drawing.Size(522, 201);
            this.technicianLicenseChartControl1.TabIndex = 1;
            this.technicianLicenseChartControl1.ConsolidateMetadataIds();
            // 
            // userGroupBox
            // 
            this.userGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.userGroupBox.Controls.Add(this.licenseChartSelfService);
            this.userGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.userGroupBox.Location = new System.Drawing.Point(0, 0);
            this.userGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.userGroupBox.Name = "userGroupBox";
            this.userGroupBox.Size = new System.Drawing.Size(522, 87);
            this.userGroupBox.TabIndex = 0;
            this.userGroupBox.TabStop = false;
            this.userGroupBox.Text = "Self-Service Licenses";
            // 
            // licenseChartSelfService
            // 
            this.licenseChartSelfService.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.licenseChartSelfService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseChartSelfService.LicenseChartType = BrariVan.Core.BOM.Administration.LicenseTypeValue.WebEndUser;
            this.licenseChartSelfService.LicenseNameVisible = false;
            this.licenseChartSelfService.Location = new System.Drawing.Point(3, 16);
            this.licenseChartSelfService.Margin = new System.Windows.Forms.Padding(0);
            var leaf12 = new MetadataLeaf();
            leaf12.ComponentName = ("licenseNameLabel");
            leaf12.Id = ((int)(-1));
            var leaf13 = new MetadataLeaf();
            leaf13.ComponentName = ("licenseStatusLongLabel");
            leaf13.Id = ((int)(-1));
            var leaf14 = new MetadataLeaf();
            leaf14.ComponentName = ("licenseOwnedLabel");
            leaf14.Id = ((int)(-1));
            leaf14.ThisComponent = (null);
            var leaf15 = new MetadataLeaf();
            leaf15.ComponentName = ("licensePurchaseLinkLabel");
            leaf15.Id = ((int)(-1));
            leaf15.ThisComponent = (null);
            var leaf16 = new MetadataLeaf();
            leaf16.ComponentName = ("licenseStatusShortLabel");
            leaf16.Id = ((int)(-1));
            leaf16.ThisComponent = (null);
            this.licenseChartSelfService.MetadataIds.Add(leaf12);
            this.licenseChartSelfService.MetadataIds.Add(leaf13);
            this.licenseChartSelfService.MetadataIds.Add(leaf14);
            this.licenseChartSelfService.MetadataIds.Add(leaf15);
            this.licenseChartSelfService.MetadataIds.Add(leaf16);
            this.licenseChartSelfService.Name = "licenseChartSelfService";
            this.licenseChartSelfService.Size = new System.Drawing.Size(516, 68);
            this.licenseChartSelfService.TabIndex = 0;
            this.licenseChartSelfService.ConsolidateMetadataIds();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 87);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 10);
            this.panel1.TabIndex = 3;
            // 
            // LicenseAllocationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.Controls.Add(this._brariVanLinkLabel1);
            this.Controls.Add(this.technicianLicenseChartControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.userGroupBox);
            var leaf17 = new MetadataLeaf();
            leaf17.ComponentName = ("_brariVanLinkLabel1");
            leaf17.Id = ((int)(6963));
            leaf17.ThisComponent = (this._brariVanLinkLabel1);
            var container5 = new MetadataContainer();
            container5.ComponentName = ("TechnicianLicenseChartControl");
            container5.MetadataIds.Add(leaf1);
            container5.MetadataIds.Add(container1);
            container5.MetadataIds.Add(container2);
            container5.ThisComponent = (this.technicianLicenseChartControl1);
            var leaf29 = new MetadataLeaf();
            leaf29.ComponentName = ("userGroupBox");
            leaf29.Id = ((int)(6965));
            leaf29.ThisComponent = (this.userGroupBox);
            var container6 = new MetadataContainer();
            container6.ComponentName = ("LicenseChartControl");
            container6.MetadataIds.Add(leaf12);
            container6.MetadataIds.Add(leaf13);
            container6.MetadataIds.Add(leaf14);
            container6.MetadataIds.Add(leaf15);
            container6.MetadataIds.Add(leaf16);
            container6.ThisComponent = (this.licenseChartSelfService);
            this.MetadataIds.Add(leaf17);
            this.MetadataIds.Add(container5);
            this.MetadataIds.Add(leaf29);
            this.MetadataIds.Add(container6);
            this.Name = "LicenseAllocationPanel";
            this.Size = new System.Drawing.Size(522, 333);
            this.ConsolidateMetadataIds();
            this.userGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BrariVanGroupBox userGroupBox;
        private LicenseChartControl licenseChartSelfService;
        private BrariVanLinkLabel _brariVanLinkLabel1;
        private System.Windows.Forms.Panel panel1;
        private TechnicianLicenseChartControl technicianLicenseChartControl1;
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
