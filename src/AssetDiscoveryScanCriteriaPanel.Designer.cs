using BrariVan.Application.Framework.WinForms;
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class AssetDiscoveryScanCriteriaPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf35 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf36 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf37 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf38 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._selectScanCriteriaBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.windowsDomainsRadioButton = new BrariVan.Application.Framework.WinForms.BrariVanRadioButton();
            this.IPAdressesRadioButton = new BrariVan.Application.Framework.WinForms.BrariVanRadioButton();
            this.organizationalUnitsRadioButton = new BrariVan.Application.Framework.WinForms.BrariVanRadioButton();
            this.noDiscoveryRadioButton = new BrariVan.Application.Framework.WinForms.BrariVanRadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _selectScanCriteriaBrariVanLabel
            // 
            this._selectScanCriteriaBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._selectScanCriteriaBrariVanLabel.AutoSize = true;
            this._selectScanCriteriaBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._selectScanCriteriaBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this._selectScanCriteriaBrariVanLabel.Name = "_selectScanCriteriaBrariVanLabel";
            this._selectScanCriteriaBrariVanLabel.Size = new System.Drawing.Size(439, 13);
            this._selectScanCriteriaBrariVanLabel.TabIndex = 0;
            this._selectScanCriteriaBrariVanLabel.Text = "Select the scan criteria to use for asset discovery";
            // 
            // windowsDomainsRadioButton
            // 
            this.windowsDomainsRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.windowsDomainsRadioButton.AutoSize = true;
            this.windowsDomainsRadioButton.Checked = true;
            this.windowsDomainsRadioButton.Location = new System.Drawing.Point(0, 23);
            this.windowsDomainsRadioButton.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.windowsDomainsRadioButton.Name = "windowsDomainsRadioButton";
            this.windowsDomainsRadioButton.Size = new System.Drawing.Size(424, 17);
            this.windowsDomainsRadioButton.TabIndex = 1;
            this.windowsDomainsRadioButton.TabStop = true;
            this.windowsDomainsRadioButton.Text = "Windows Network Domains";
            this.windowsDomainsRadioButton.UseVisualStyleBackColor = true;
            this.windowsDomainsRadioButton.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // IPAdressesRadioButton
            // 
            this.IPAdressesRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.IPAdressesRadioButton.AutoSize = true;
            this.IPAdressesRadioButton.Location = new System.Drawing.Point(0, 50);
            this.IPAdressesRadioButton.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.IPAdressesRadioButton.Name = "IPAdressesRadioButton";
            this.IPAdressesRadioButton.Size = new System.Drawing.Size(424, 17);
            this.IPAdressesRadioButton.TabIndex = 2;
            this.IPAdressesRadioButton.Text = "IP Addresses or Address Ranges";
            this.IPAdressesRadioButton.UseVisualStyleBackColor = true;
            this.IPAdressesRadioButton.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // organizationalUnitsRadioButton
            // 
            this.organizationalUnitsRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.organizationalUnitsRadioButton.AutoSize = true;
            this.organizationalUnitsRadioButton.Location = new System.Drawing.Point(0, 77);
            this.organizationalUnitsRadioButton.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.organizationalUnitsRadioButton.Name = "organizationalUnitsRadioButton";
            this.organizationalUnitsRadioButton.Size = new System.Drawing.Size(424, 17);
            this.organizationalUnitsRadioButton.TabIndex = 3;
            this.organizationalUnitsRadioButton.Text = "Windows Active Directory Organizational Units";
            this.organizationalUnitsRadioButton.UseVisualStyleBackColor = true;
            this.organizationalUnitsRadioButton.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // noDiscoveryRadioButton
            // 
            this.noDiscoveryRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.noDiscoveryRadioButton.AutoSize = true;
            this.noDiscoveryRadioButton.Location = new System.Drawing.Point(0, 104);
            this.noDiscoveryRadioButton.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.noDiscoveryRadioButton.Name = "noDiscoveryRadioButton";
            this.noDiscoveryRadioButton.Size = new System.Drawing.Size(424, 17);
            this.noDiscoveryRadioButton.TabIndex = 4;
            this.noDiscoveryRadioButton.Text = "I don not wish to discover network assets at this time";
            this.noDiscoveryRadioButton.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.noDiscoveryRadioButton, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this._selectScanCriteriaBrariVanLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.windowsDomainsRadioButton, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.IPAdressesRadioButton, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.organizationalUnitsRadioButton, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(444, 133);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // AssetDiscoveryScanCriteriaPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            metadataLeaf3.ComponentName = "noDiscoveryRadioButton";
            metadataLeaf3.Id = 3626;
            metadataLeaf3.ThisComponent = this.noDiscoveryRadioButton;
            metadataLeaf35.ComponentName = "_selectScanCriteriaBrariVanLabel";
            metadataLeaf35.Id = 3622;
            metadataLeaf35.ThisComponent = this._selectScanCriteriaBrariVanLabel;
            metadataLeaf36.ComponentName = "windowsDomainsRadioButton";
            metadataLeaf36.Id = 3623;
            metadataLeaf36.ThisComponent = this.windowsDomainsRadioButton;
            metadataLeaf37.ComponentName = "IPAdressesRadioButton";
            metadataLeaf37.Id = 3624;
            metadataLeaf37.ThisComponent = this.IPAdressesRadioButton;
            metadataLeaf38.ComponentName = "organizationalUnitsRadioButton";
            metadataLeaf38.Id = 3625;
            metadataLeaf38.ThisComponent = this.organizationalUnitsRadioButton;
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf35);
            this.MetadataIds.Add(metadataLeaf36);
            this.MetadataIds.Add(metadataLeaf37);
            this.MetadataIds.Add(metadataLeaf38);
            this.Name = "AssetDiscoveryScanCriteriaPanel";
            this.Size = new System.Drawing.Size(444, 133);
            this.ConsolidateMetadataIds();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BrariVanLabel _selectScanCriteriaBrariVanLabel;
        private BrariVanRadioButton windowsDomainsRadioButton;
        private BrariVanRadioButton IPAdressesRadioButton;
        private BrariVanRadioButton organizationalUnitsRadioButton;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanRadioButton noDiscoveryRadioButton;
    }
}
