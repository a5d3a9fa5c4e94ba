namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class AddImportItemsPanel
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.techSelectionPanel = new ItemSelectionPanel();
            this.userSelectionPanel = new ItemSelectionPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // techSelectionPanel
            // 
            this.techSelectionPanel.DescriptionLabelMetadataId = 7049;
            this.techSelectionPanel.DirectoryLocation = null;
            this.techSelectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.techSelectionPanel.ItemType = BrariVan.Core.DirectoryImporter.ItemType.Technician;
            this.techSelectionPanel.Location = new System.Drawing.Point(0, 0);
            this.techSelectionPanel.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "removeButton";
            metadataLeaf1.Id = 6989;
            metadataLeaf2.ComponentName = "addButton";
            metadataLeaf2.Id = 6988;
            metadataLeaf3.ComponentName = "descriptionLabel";
            metadataLeaf3.Id = 6984;
            metadataLeaf4.ComponentName = "propertiesButton";
            metadataLeaf4.Id = 6990;
            this.techSelectionPanel.MetadataIds.Add(metadataLeaf1);
            this.techSelectionPanel.MetadataIds.Add(metadataLeaf2);
            this.techSelectionPanel.MetadataIds.Add(metadataLeaf3);
            this.techSelectionPanel.MetadataIds.Add(metadataLeaf4);
            this.techSelectionPanel.Name = "techSelectionPanel";
            this.techSelectionPanel.Size = new System.Drawing.Size(466, 129);
            this.techSelectionPanel.TabIndex = 0;
            this.techSelectionPanel.BuildItem += new ItemSelectionPanel.BuildItemEventHandler(this.OnBuildTechItem);
            this.techSelectionPanel.GetLicenseTypeString += new ItemSelectionPanel.GetLicenseTypeStringEventHandler(this.OnGetTechLicenseTypeString);
            this.techSelectionPanel.ConsolidateMetadataIds();
            // 
            // userSelectionPanel
            // 
            this.userSelectionPanel.DescriptionLabelMetadataId = 7050;
            this.userSelectionPanel.DirectoryLocation = null;
            this.userSelectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userSelectionPanel.Location = new System.Drawing.Point(0, 129);
            this.userSelectionPanel.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf5.ComponentName = "removeButton";
            metadataLeaf5.Id = 6989;
            metadataLeaf6.ComponentName = "addButton";
            metadataLeaf6.Id = 6988;
            metadataLeaf7.ComponentName = "descriptionLabel";
            metadataLeaf7.Id = -1;
            metadataLeaf8.ComponentName = "propertiesButton";
            metadataLeaf8.Id = 6990;
            this.userSelectionPanel.MetadataIds.Add(metadataLeaf5);
            this.userSelectionPanel.MetadataIds.Add(metadataLeaf6);
            this.userSelectionPanel.MetadataIds.Add(metadataLeaf7);
            this.userSelectionPanel.MetadataIds.Add(metadataLeaf8);
            this.userSelectionPanel.Name = "userSelectionPanel";
            this.userSelectionPanel.Size = new System.Drawing.Size(466, 130);
            this.userSelectionPanel.TabIndex = 1;
            this.userSelectionPanel.BuildItem += new ItemSelectionPanel.BuildItemEventHandler(this.OnBuildUserItem);
            this.userSelectionPanel.GetLicenseTypeString += new ItemSelectionPanel.GetLicenseTypeStringEventHandler(this.OnGetUserLicenseTypeString);
            this.userSelectionPanel.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.techSelectionPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.userSelectionPanel, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(466, 259);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // AddImportItemsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataContainer1.ComponentName = "ItemSelectionPanel";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.MetadataIds.Add(metadataLeaf4);
            metadataContainer1.ThisComponent = this.techSelectionPanel;
            metadataContainer2.ComponentName = "ItemSelectionPanel";
            metadataContainer2.MetadataIds.Add(metadataLeaf5);
            metadataContainer2.MetadataIds.Add(metadataLeaf6);
            metadataContainer2.MetadataIds.Add(metadataLeaf7);
            metadataContainer2.MetadataIds.Add(metadataLeaf8);
            metadataContainer2.ThisComponent = this.userSelectionPanel;
            this.MetadataIds.Add(metadataContainer1);
            this.MetadataIds.Add(metadataContainer2);
            this.Name = "AddImportItemsPanel";
            this.Size = new System.Drawing.Size(466, 259);
            this.ConsolidateMetadataIds();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ItemSelectionPanel techSelectionPanel;
        private ItemSelectionPanel userSelectionPanel;
    }
}
