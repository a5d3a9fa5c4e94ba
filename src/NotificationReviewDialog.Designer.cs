namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	partial class NotificationReviewDialog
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
			BrariVan.Application.Framework.WinForms.MetadataLeaf fromAddressMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf toAddressMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf subjectMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf messageLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBarMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			this.fromAddressTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.toAddressTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.subjectTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.messageLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// fromAddressTextBox
			// 
			this.fromAddressTextBox.Caption = "From:";
			this.fromAddressTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fromAddressTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.fromAddressTextBox.FormKey = null;
			this.fromAddressTextBox.HasPaddingForErrorIcon = false;
			this.fromAddressTextBox.Location = new System.Drawing.Point(0, 0);
			this.fromAddressTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.fromAddressTextBox.Name = "fromAddressTextBox";
			this.fromAddressTextBox.ReadOnly = true;
			this.fromAddressTextBox.Size = new System.Drawing.Size(379, 35);
			this.fromAddressTextBox.TabIndex = 0;
			// 
			// toAddressTextBox
			// 
			this.toAddressTextBox.Caption = "To:";
			this.toAddressTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toAddressTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.toAddressTextBox.FormKey = null;
			this.toAddressTextBox.HasPaddingForErrorIcon = false;
			this.toAddressTextBox.Location = new System.Drawing.Point(0, 45);
			this.toAddressTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
			this.toAddressTextBox.Name = "toAddressTextBox";
			this.toAddressTextBox.ReadOnly = true;
			this.toAddressTextBox.Size = new System.Drawing.Size(379, 35);
			this.toAddressTextBox.TabIndex = 1;
			// 
			// subjectTextBox
			// 
			this.subjectTextBox.Caption = "Subject:";
			this.subjectTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.subjectTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.subjectTextBox.FormKey = null;
			this.subjectTextBox.HasPaddingForErrorIcon = false;
			this.subjectTextBox.Location = new System.Drawing.Point(0, 90);
			this.subjectTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
			this.subjectTextBox.Name = "subjectTextBox";
			this.subjectTextBox.ReadOnly = true;
			this.subjectTextBox.Size = new System.Drawing.Size(379, 35);
			this.subjectTextBox.TabIndex = 2;
			// 
			// messageLabel
			// 
			this.messageLabel.AutoSize = true;
			this.messageLabel.IsRequired = false;
			this.messageLabel.Location = new System.Drawing.Point(0, 135);
			this.messageLabel.Margin = new System.Windows.Forms.Padding(0, 10, 5, 3);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(53, 13);
			this.messageLabel.TabIndex = 3;
			this.messageLabel.Text = "Message:";
			// 
			// dialogButtonBar
			// 
			this.dialogButtonBar.AutoSize = true;
			this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
			this.dialogButtonBar.CausesValidation = false;
			this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dialogButtonBar.FormDefaultButtons = true;
			this.dialogButtonBar.Location = new System.Drawing.Point(10, 324);
			this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
			helpButtonMetadata.ComponentName = "helpButton";
			helpButtonMetadata.Id = 4671;
			cancelButtonMetadata.ComponentName = "cancelButton";
			cancelButtonMetadata.Id = 4838;
			acceptButtonMetadata.ComponentName = "acceptButton";
			acceptButtonMetadata.Id = 4672;
			this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
			this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
			this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
			this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
			this.dialogButtonBar.Name = "dialogButtonBar";
			this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
			this.dialogButtonBar.Size = new System.Drawing.Size(384, 43);
			this.dialogButtonBar.TabIndex = 0;
			this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
			this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
			this.dialogButtonBar.ConsolidateMetadataIds();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.fromAddressTextBox, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.toAddressTextBox, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.subjectTextBox, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.webBrowser, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.messageLabel, 0, 3);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 5;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(384, 314);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Location = new System.Drawing.Point(0, 151);
			this.webBrowser.Margin = new System.Windows.Forms.Padding(0);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(384, 163);
			this.webBrowser.TabIndex = 4;
			// 
			// tableLayoutOrganizer1
			// 
			this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
			// 
			// NotificationReviewDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(399, 377);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.dialogButtonBar);
			this.FormMetadataId = 4666;
			fromAddressMetadata.ComponentName = "BrariVanLabeledTextBox";
			fromAddressMetadata.Id = 4667;
			fromAddressMetadata.ThisComponent = this.fromAddressTextBox;
			toAddressMetadata.ComponentName = "BrariVanLabeledTextBox";
			toAddressMetadata.Id = 4668;
			toAddressMetadata.ThisComponent = this.toAddressTextBox;
			subjectMetadata.ComponentName = "BrariVanLabeledTextBox";
			subjectMetadata.Id = 4669;
			subjectMetadata.ThisComponent = this.subjectTextBox;
			messageLabelMetadata.ComponentName = "messageLabel";
			messageLabelMetadata.Id = 4670;
			messageLabelMetadata.ThisComponent = this.messageLabel;
			dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
			dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
			dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
			dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
			dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar;
			this.MetadataIds.Add(fromAddressMetadata);
			this.MetadataIds.Add(toAddressMetadata);
			this.MetadataIds.Add(subjectMetadata);
			this.MetadataIds.Add(messageLabelMetadata);
			this.MetadataIds.Add(dialogButtonBarMetadata);
			this.Name = "NotificationReviewDialog";
			this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
			this.Text = "EmailEditorDialog";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox fromAddressTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox toAddressTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox subjectTextBox;
		private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
		private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
		private System.Windows.Forms.WebBrowser webBrowser;
		private BrariVan.Application.Framework.WinForms.BrariVanLabel messageLabel;
	}
}
