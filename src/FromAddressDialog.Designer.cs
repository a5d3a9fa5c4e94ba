namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class FromAddressDialog
    {
        private System.ComponentModel.IContainer components;
        private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox fromTextBox;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;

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
            BrariVan.Application.Framework.WinForms.MetadataLeaf textBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer buttonBarMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.fromTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.dialogButtonBar1 = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fromTextBox
            // 
            this.fromTextBox.Caption = "Please enter the from address for the e-mail:";
            this.fromTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fromTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.fromTextBox.FormKey = null;
            this.fromTextBox.HasPaddingForErrorIcon = true;
            this.fromTextBox.Location = new System.Drawing.Point(0, 0);
            this.fromTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.fromTextBox.Name = "fromTextBox";
            this.fromTextBox.Size = new System.Drawing.Size(335, 37);
            this.fromTextBox.TabIndex = 0;
            // 
            // dialogButtonBar1
            // 
            this.dialogButtonBar1.AutoSize = true;
            this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar1.CausesValidation = false;
            this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar1.FormDefaultButtons = true;
            this.dialogButtonBar1.Location = new System.Drawing.Point(10, 45);
            this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 3617;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 3619;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 3618;
            this.dialogButtonBar1.MetadataIds.Add(helpButtonMetadata);
            this.dialogButtonBar1.MetadataIds.Add(cancelButtonMetadata);
            this.dialogButtonBar1.MetadataIds.Add(acceptButtonMetadata);
            this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar1.Name = "dialogButtonBar1";
            this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar1.Size = new System.Drawing.Size(335, 43);
            this.dialogButtonBar1.TabIndex = 1;
            this.dialogButtonBar1.CancelButtonClick += new System.EventHandler(this.OnCancel);
            this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler(this.OnAccept);
            this.dialogButtonBar1.HelpButtonClick += new System.EventHandler(this.OnHelp);
            this.dialogButtonBar1.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.fromTextBox, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(335, 35);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // FromAddressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 98);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar1);
            this.FormMetadataId = 3615;
            this.MaximumSize = new System.Drawing.Size(800, 132);
            textBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            textBoxMetadata.Id = 3616;
            textBoxMetadata.ThisComponent = this.fromTextBox;
            buttonBarMetadata.ComponentName = "DialogButtonBar";
            buttonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            buttonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            buttonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            buttonBarMetadata.ThisComponent = this.dialogButtonBar1;
            this.MetadataIds.Add(textBoxMetadata);
            this.MetadataIds.Add(buttonBarMetadata);
            this.MinimumSize = new System.Drawing.Size(358, 132);
            this.Name = "FromAddressDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "FromAddressDialog";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelp);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
