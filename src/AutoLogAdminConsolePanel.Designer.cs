using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class AutoLogAdminConsolePanel : BrariVanConfigurationPanel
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
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition1 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject1 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject2 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject3 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject4 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject5 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.autoLogDescriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.autoLogDataGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.autoLogGridMenu = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.viewDetailsToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.autoLogGridMenu.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // autoLogDescriptionLabel
            // 
            this.autoLogDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.autoLogDescriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.autoLogDescriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.autoLogDescriptionLabel.Name = "autoLogDescriptionLabel";
            this.autoLogDescriptionLabel.Size = new System.Drawing.Size(445, 40);
            this.autoLogDescriptionLabel.TabIndex = 0;
            this.autoLogDescriptionLabel.Text = "Autolog data panel description here.";
            // 
            // autoLogDataGrid
            // 
            this.autoLogDataGrid.AllowPreviewing = false;
            this.autoLogDataGrid.AllowViewManagement = false;
            this.autoLogDataGrid.ContextMenuStrip = this.autoLogGridMenu;
            this.autoLogDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoLogDataGrid.Location = new System.Drawing.Point(0, 40);
            this.autoLogDataGrid.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.autoLogDataGrid.MetadataIds.Add(metadataContainer1);
            this.autoLogDataGrid.MultiSelect = false;
            this.autoLogDataGrid.Name = "autoLogDataGrid";
            this.autoLogDataGrid.Renderer.Source = null;
            this.autoLogDataGrid.SaveSettings = true;
            this.autoLogDataGrid.ShowGroupPanel = false;
            this.autoLogDataGrid.ShowIndicator = false;
            this.autoLogDataGrid.ShowStatus = true;
            this.autoLogDataGrid.Size = new System.Drawing.Size(450, 324);
            this.autoLogDataGrid.StoreFilter = false;
            this.autoLogDataGrid.StoreGrouping = false;
            this.autoLogDataGrid.TabIndex = 1;
            viewDefinition1.HideKeyFields = false;
            fieldObject1.FieldName = "id";
            fieldObject2.FieldName = "name";
            fieldObject3.FieldName = "InsertUpdateDeleteCode";
            fieldObject4.FieldName = "PrincipalName";
            fieldObject5.FieldName = "TransactionDateTime";
            viewDefinition1.KeyFields.Add(fieldObject1);
            viewDefinition1.KeyFields.Add(fieldObject2);
            viewDefinition1.KeyFields.Add(fieldObject3);
            viewDefinition1.KeyFields.Add(fieldObject4);
            viewDefinition1.KeyFields.Add(fieldObject5);
            viewDefinition1.MaxRows = 5000;
            viewDefinition1.TableName = "vDBChangeLog$WorkOrderSummary";
            this.autoLogDataGrid.ViewDefinitions.Add(viewDefinition1);
            this.autoLogDataGrid.ViewKey = "HelpDeskAutoLogGrid";
            this.autoLogDataGrid.DoubleClick += new System.EventHandler(this.autoLogDataGrid_DoubleClick);
            this.autoLogDataGrid.ConsolidateMetadataIds();
            // 
            // autoLogGridMenu
            // 
            this.autoLogGridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewDetailsToolStripMenuItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = AutoLogAdminConsolePanel.ViewDetailMenuItemMetadataId;
            metadataLinkableContainer2.ThisComponent = this.viewDetailsToolStripMenuItem;
            this.autoLogGridMenu.MetadataIds.Add(metadataLinkableContainer2);
            this.autoLogGridMenu.Name = "autoLogGridMenu";
            this.autoLogGridMenu.Size = new System.Drawing.Size(153, 48);
            // 
            // viewDetailsToolStripMenuItem
            // 
            this.viewDetailsToolStripMenuItem.Name = "viewDetailsToolStripMenuItem";
            this.viewDetailsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.viewDetailsToolStripMenuItem.Text = "ViewDetails";
            this.viewDetailsToolStripMenuItem.Click += new System.EventHandler(this.autoLogDataGrid_DoubleClick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.autoLogDescriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.autoLogDataGrid, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(450, 364);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // System.Windows.Forms.UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            metadataLeaf1.ComponentName = "autoLogDescriptionLabel";
            metadataLeaf1.Id = 4839;
            metadataLeaf1.ThisComponent = this.autoLogDescriptionLabel;
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.autoLogDataGrid;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataContainer2);
            this.Name = "HelpDeskAutoLogAdminConsolePanel";
            this.Size = new System.Drawing.Size(450, 364);
            this.ConsolidateMetadataIds();
            this.autoLogDataGrid.LoadComponentSettings();
            this.autoLogGridMenu.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BrariVanLabel autoLogDescriptionLabel;
        private BrariVanGrid autoLogDataGrid;
        private BrariVanContextMenuStrip autoLogGridMenu;
        private BrariVanToolStripMenuItem viewDetailsToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TableLayoutOrganizer tableLayoutOrganizer1;

        #region IConfigurationPanel Members
        string IConfigurationPanel.Name
        {
            get
            {
                return Name;
            }
        }
        #endregion
    }
}
