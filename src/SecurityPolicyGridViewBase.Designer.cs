namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	partial class SecurityPolicyGridViewBase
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
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer4 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer5 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecurityPolicyGridViewBase));
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			this._fullControlItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this._noRightsItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this._readOnlyItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this._modifyItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.dataPermissionsGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
			this.rightsContextMenu = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
			this.changeButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.rightsContextMenu.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _fullControlItem
			// 
			this._fullControlItem.Name = "_fullControlItem";
			this._fullControlItem.Size = new System.Drawing.Size(139, 22);
			this._fullControlItem.Text = "Full Control";
			this._fullControlItem.Click += new System.EventHandler(this.fullControl_Click);
			// 
			// _noRightsItem
			// 
			this._noRightsItem.Name = "_noRightsItem";
			this._noRightsItem.Size = new System.Drawing.Size(139, 22);
			this._noRightsItem.Text = "No Rights";
			this._noRightsItem.Click += new System.EventHandler(this.noRights_Click);
			// 
			// _readOnlyItem
			// 
			this._readOnlyItem.Name = "_readOnlyItem";
			this._readOnlyItem.Size = new System.Drawing.Size(139, 22);
			this._readOnlyItem.Text = "Read Only";
			this._readOnlyItem.Click += new System.EventHandler(this.readOnly_Click);
			// 
			// _modifyItem
			// 
			this._modifyItem.Name = "_modifyItem";
			this._modifyItem.Size = new System.Drawing.Size(139, 22);
			this._modifyItem.Text = "Modifiable";
			this._modifyItem.Click += new System.EventHandler(this.modifyItem_Click);
			// 
			// dataPermissionsGrid
			// 
			this.dataPermissionsGrid.AllowColumnMenu = false;
			this.dataPermissionsGrid.AllowCustomizing = false;
			this.dataPermissionsGrid.AllowPreviewing = false;
			this.dataPermissionsGrid.AllowViewManagement = false;
			this.tableLayoutPanel1.SetColumnSpan(this.dataPermissionsGrid, 2);
			this.dataPermissionsGrid.ContextMenuStrip = this.rightsContextMenu;
			this.dataPermissionsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataPermissionsGrid.Location = new System.Drawing.Point(0, 0);
			this.dataPermissionsGrid.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
			metadataContainer1.ComponentName = "internalMenuStrip";
			metadataLinkableContainer1.ComponentName = null;
			metadataLinkableContainer1.Id = -1;
			metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
			this.dataPermissionsGrid.MetadataIds.Add(metadataContainer1);
			this.dataPermissionsGrid.Name = "dataPermissionsGrid";
			this.dataPermissionsGrid.Renderer.Source = null;
			this.dataPermissionsGrid.SaveSettings = true;
			this.dataPermissionsGrid.ShowAutoFilterRow = false;
			this.dataPermissionsGrid.ShowGroupPanel = false;
			this.dataPermissionsGrid.ShowIndicator = false;
			this.dataPermissionsGrid.Size = new System.Drawing.Size(299, 286);
			this.dataPermissionsGrid.TabIndex = 0;
			this.dataPermissionsGrid.ViewDefinitions.Add(viewDefinition1);
			this.dataPermissionsGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.dataPermissionsGrid_SelectionChanged);
			this.dataPermissionsGrid.ConsolidateMetadataIds();
			// 
			// rightsContextMenu
			// 
			this.rightsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fullControlItem,
            this._noRightsItem,
            this._readOnlyItem,
            this._modifyItem});
			metadataLinkableContainer2.ComponentName = null;
			metadataLinkableContainer2.Id = 1713;
			metadataLinkableContainer2.ThisComponent = this._fullControlItem;
			metadataLinkableContainer3.ComponentName = null;
			metadataLinkableContainer3.Id = 1896;
			metadataLinkableContainer3.ThisComponent = this._noRightsItem;
			metadataLinkableContainer4.ComponentName = null;
			metadataLinkableContainer4.Id = 1714;
			metadataLinkableContainer4.ThisComponent = this._readOnlyItem;
			metadataLinkableContainer5.ComponentName = null;
			metadataLinkableContainer5.Id = 1715;
			metadataLinkableContainer5.ThisComponent = this._modifyItem;
			this.rightsContextMenu.MetadataIds.Add(metadataLinkableContainer2);
			this.rightsContextMenu.MetadataIds.Add(metadataLinkableContainer3);
			this.rightsContextMenu.MetadataIds.Add(metadataLinkableContainer4);
			this.rightsContextMenu.MetadataIds.Add(metadataLinkableContainer5);
			this.rightsContextMenu.Name = "brariVanContextMenuStrip1";
			this.rightsContextMenu.Size = new System.Drawing.Size(140, 92);
			// 
			// changeButton
			// 
			this.changeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.changeButton.AutoSize = true;
			this.changeButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.changeButton.Image = ((System.Drawing.Image)(resources.GetObject("changeButton.Image")));
			this.changeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.changeButton.Location = new System.Drawing.Point(224, 296);
			this.changeButton.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.changeButton.MaximumSize = new System.Drawing.Size(200, 23);
			this.changeButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.changeButton.Name = "changeButton";
			this.changeButton.Size = new System.Drawing.Size(75, 23);
			this.changeButton.TabIndex = 4;
			this.changeButton.Text = "Change";
			this.changeButton.UseVisualStyleBackColor = true;
			this.changeButton.Click += new System.EventHandler(this.changeButton_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.dataPermissionsGrid, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.changeButton, 1, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(304, 319);
			this.tableLayoutPanel1.TabIndex = 6;
			// 
			// SecurityPolicyGridViewBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			metadataContainer2.ComponentName = "BrariVanGrid";
			metadataContainer2.MetadataIds.Add(metadataContainer1);
			metadataContainer2.ThisComponent = this.dataPermissionsGrid;
			metadataLeaf1.ComponentName = "changeButton";
			metadataLeaf1.Id = 4808;
			metadataLeaf1.ThisComponent = this.changeButton;
			this.MetadataIds.Add(metadataContainer2);
			this.MetadataIds.Add(metadataLeaf1);
			this.Name = "SecurityPolicyGridViewBase";
			this.Size = new System.Drawing.Size(304, 319);
			this.Load += new System.EventHandler(this.SecurityPolicyGridViewBase_Load);
			this.ConsolidateMetadataIds();
			((System.Configuration.IPersistComponentSettings)(this.dataPermissionsGrid)).LoadComponentSettings();
			this.rightsContextMenu.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem _fullControlItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem _noRightsItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem _readOnlyItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem _modifyItem;
		private BrariVan.Application.Framework.WinForms.BrariVanButton changeButton;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
	}
}
