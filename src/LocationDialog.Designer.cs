namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	partial class LocationDialog
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf descriptionLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf locationTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBarMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.locationTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.locationBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.locationBindingSource)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.IsRequired = false;
			this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
			this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(322, 26);
			this.descriptionLabel.TabIndex = 0;
			this.descriptionLabel.Text = "Locations are used to identify the physical location that a person occupies (e.g., Third Floor, Tampa, etc).";
			// 
			// locationTextBox
			// 
			this.locationTextBox.Caption = "Location:";
			this.locationTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.locationBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.locationTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.locationTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.locationTextBox.FormKey = null;
			this.locationTextBox.HasPaddingForErrorIcon = true;
			this.locationTextBox.Location = new System.Drawing.Point(0, 55);
			this.locationTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.locationTextBox.Name = "locationTextBox";
			this.locationTextBox.Size = new System.Drawing.Size(327, 35);
			this.locationTextBox.TabIndex = 1;
			// 
			// locationBindingSource
			// 
			this.locationBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.Location);
			// 
			// dialogButtonBar
			// 
			this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
			this.dialogButtonBar.AutoSize = true;
			this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
			this.dialogButtonBar.CausesValidation = false;
			this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dialogButtonBar.FormDefaultButtons = true;
			this.dialogButtonBar.Location = new System.Drawing.Point(10, 100);
			this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
			helpButtonMetadata.ComponentName = "helpButton";
			helpButtonMetadata.Id = 929;
			cancelButtonMetadata.ComponentName = "cancelButton";
			cancelButtonMetadata.Id = 931;
			acceptButtonMetadata.ComponentName = "acceptButton";
			acceptButtonMetadata.Id = 930;
			this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
			this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
			this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
			this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
			this.dialogButtonBar.Name = "dialogButtonBar";
			this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
			this.dialogButtonBar.Size = new System.Drawing.Size(327, 43);
			this.dialogButtonBar.TabIndex = 1;
			this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
			this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
			this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
			this.dialogButtonBar.ConsolidateMetadataIds();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.locationTextBox, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(327, 90);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// tableLayoutOrganizer1
			// 
			this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
			// 
			// LocationDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(342, 153);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.dialogButtonBar);
			this.FormMetadataId = 926;
			this.HelpContextId = 1043;
			descriptionLabelMetadata.ComponentName = "descriptionLabel";
			descriptionLabelMetadata.Id = 927;
			descriptionLabelMetadata.ThisComponent = this.descriptionLabel;
			locationTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
			locationTextBoxMetadata.Id = 928;
			locationTextBoxMetadata.ThisComponent = this.locationTextBox;
			dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
			dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
			dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
			dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
			dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar;
			this.MetadataIds.Add(descriptionLabelMetadata);
			this.MetadataIds.Add(locationTextBoxMetadata);
			this.MetadataIds.Add(dialogButtonBarMetadata);
			this.MinimumSize = new System.Drawing.Size(340, 180);
			this.Name = "LocationDialog";
			this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
			this.Text = "Location";
			((System.ComponentModel.ISupportInitialize)(this.locationBindingSource)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private BrariVan.Application.Framework.WinForms.BrariVanLabel descriptionLabel;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox locationTextBox;
		private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
		private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
		private System.Windows.Forms.BindingSource locationBindingSource;
	}
}
