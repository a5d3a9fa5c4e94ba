namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class TechnicianNotificationPanel
    {
        //Private members
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel notificationLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox emailGroupBox;
        private System.Windows.Forms.TableLayoutPanel emailTableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox smsGroupBox;
        private System.Windows.Forms.TableLayoutPanel smsTableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox emailLabeledTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox smsEmailLabeledTextBox;
        private System.Windows.Forms.BindingSource emailContactBindingSource;
        private System.Windows.Forms.BindingSource textMessageContactBindingSource;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown smsMaxLengthLabeledTextBox;
    
 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.emailGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.emailTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.emailLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.emailContactBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.notificationLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.smsGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.smsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.smsEmailLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.textMessageContactBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.smsMaxLengthLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.emailGroupBox.SuspendLayout();
            this.emailTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emailContactBindingSource)).BeginInit();
            this.smsGroupBox.SuspendLayout();
            this.smsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textMessageContactBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // emailGroupBox
            // 
            this.emailGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.emailGroupBox.Controls.Add(this.emailTableLayoutPanel);
            this.emailGroupBox.Location = new System.Drawing.Point(0, 36);
            this.emailGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.emailGroupBox.Name = "emailGroupBox";
            this.emailGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.emailGroupBox.Size = new System.Drawing.Size(460, 75);
            this.emailGroupBox.TabIndex = 1;
            this.emailGroupBox.TabStop = false;
            this.emailGroupBox.Text = "Email";
            // 
            // emailTableLayoutPanel
            // 
            this.emailTableLayoutPanel.AutoSize = true;
            this.emailTableLayoutPanel.ColumnCount = 2;
            this.emailTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.emailTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.emailTableLayoutPanel.Controls.Add(this.emailLabeledTextBox, 0, 0);
            this.emailTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
            this.emailTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.emailTableLayoutPanel.Name = "emailTableLayoutPanel";
            this.emailTableLayoutPanel.RowCount = 1;
            this.emailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.emailTableLayoutPanel.Size = new System.Drawing.Size(445, 42);
            this.emailTableLayoutPanel.TabIndex = 0;
            // 
            // emailLabeledTextBox
            // 
            this.emailLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.emailLabeledTextBox.Caption = "E-mail Address";
            this.emailLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.emailContactBindingSource, "Address", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.emailLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.emailLabeledTextBox.FormKey = null;
            this.emailLabeledTextBox.HasPaddingForErrorIcon = true;
            this.emailLabeledTextBox.Location = new System.Drawing.Point(1, 0);
            this.emailLabeledTextBox.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.emailLabeledTextBox.Name = "emailLabeledTextBox";
            this.emailLabeledTextBox.Size = new System.Drawing.Size(221, 38);
            this.emailLabeledTextBox.TabIndex = 0;
            // 
            // emailContactBindingSource
            // 
            this.emailContactBindingSource.DataSource = typeof(BrariVan.Core.BOM.EmailContact);
            // 
            // notificationLabel
            // 
            this.notificationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.notificationLabel.AutoSize = true;
            this.notificationLabel.Location = new System.Drawing.Point(0, 0);
            this.notificationLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.notificationLabel.Name = "notificationLabel";
            this.notificationLabel.Size = new System.Drawing.Size(460, 26);
            this.notificationLabel.TabIndex = 0;
            this.notificationLabel.Text = "Specify the technician\'s contact information for e-mail, paging, and text messagi" +
    "ng to be used throughout the application.";
            // 
            // smsGroupBox
            // 
            this.smsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.smsGroupBox.Controls.Add(this.smsTableLayoutPanel);
            this.smsGroupBox.Location = new System.Drawing.Point(0, 126);
            this.smsGroupBox.Margin = new System.Windows.Forms.Padding(0, 15, 5, 0);
            this.smsGroupBox.Name = "smsGroupBox";
            this.smsGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.smsGroupBox.Size = new System.Drawing.Size(460, 74);
            this.smsGroupBox.TabIndex = 2;
            this.smsGroupBox.TabStop = false;
            this.smsGroupBox.Text = "Text Message (SMS)";
            // 
            // smsTableLayoutPanel
            // 
            this.smsTableLayoutPanel.ColumnCount = 2;
            this.smsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.smsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.smsTableLayoutPanel.Controls.Add(this.smsEmailLabeledTextBox, 0, 0);
            this.smsTableLayoutPanel.Controls.Add(this.smsMaxLengthLabeledTextBox, 1, 0);
            this.smsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smsTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
            this.smsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.smsTableLayoutPanel.Name = "smsTableLayoutPanel";
            this.smsTableLayoutPanel.RowCount = 1;
            this.smsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.smsTableLayoutPanel.Size = new System.Drawing.Size(445, 41);
            this.smsTableLayoutPanel.TabIndex = 1;
            // 
            // smsEmailLabeledTextBox
            // 
            this.smsEmailLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.smsEmailLabeledTextBox.Caption = "E-mail Address:";
            this.smsEmailLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.textMessageContactBindingSource, "EmailAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.smsEmailLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.smsEmailLabeledTextBox.FormKey = null;
            this.smsEmailLabeledTextBox.HasPaddingForErrorIcon = true;
            this.smsEmailLabeledTextBox.Location = new System.Drawing.Point(1, 0);
            this.smsEmailLabeledTextBox.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.smsEmailLabeledTextBox.Name = "smsEmailLabeledTextBox";
            this.smsEmailLabeledTextBox.Size = new System.Drawing.Size(221, 35);
            this.smsEmailLabeledTextBox.TabIndex = 0;
            // 
            // textMessageContactBindingSource
            // 
            this.textMessageContactBindingSource.DataSource = typeof(BrariVan.Core.BOM.TextMessageContact);
            // 
            // smsMaxLengthLabeledTextBox
            // 
            this.smsMaxLengthLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.smsMaxLengthLabeledTextBox.Caption = "Max. Message Length";
            this.smsMaxLengthLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.textMessageContactBindingSource, "MaxMessageLength", true));
            this.smsMaxLengthLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.smsMaxLengthLabeledTextBox.FormKey = null;
            this.smsMaxLengthLabeledTextBox.HasPaddingForErrorIcon = true;
            this.smsMaxLengthLabeledTextBox.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.smsMaxLengthLabeledTextBox.Location = new System.Drawing.Point(227, 0);
            this.smsMaxLengthLabeledTextBox.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.smsMaxLengthLabeledTextBox.Maximum = new decimal(new int[] {
            -159383552,
            46653770,
            5421,
            0});
            this.smsMaxLengthLabeledTextBox.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.smsMaxLengthLabeledTextBox.MinimumSize = new System.Drawing.Size(0, 35);
            this.smsMaxLengthLabeledTextBox.Name = "smsMaxLengthLabeledTextBox";
            this.smsMaxLengthLabeledTextBox.Size = new System.Drawing.Size(213, 41);
            this.smsMaxLengthLabeledTextBox.TabIndex = 1;
            this.smsMaxLengthLabeledTextBox.Text = "0";
            this.smsMaxLengthLabeledTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.emailGroupBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.notificationLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.smsGroupBox, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(465, 563);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // TechnicianNotificationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            metadataLeaf1.ComponentName = "emailGroupBox";
            metadataLeaf1.Id = 1027;
            metadataLeaf1.ThisComponent = this.emailGroupBox;
            metadataLeaf2.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf2.Id = 1028;
            metadataLeaf2.ThisComponent = this.emailLabeledTextBox;
            metadataLeaf3.ComponentName = "notificationLabel";
            metadataLeaf3.Id = 1026;
            metadataLeaf3.ThisComponent = this.notificationLabel;
            metadataLeaf5.ComponentName = "smsGroupBox";
            metadataLeaf5.Id = 1029;
            metadataLeaf5.ThisComponent = this.smsGroupBox;
            metadataLeaf7.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf7.Id = 1030;
            metadataLeaf7.ThisComponent = this.smsEmailLabeledTextBox;
            metadataLeaf8.ComponentName = "BrariVanLabeledNumericUpDown";
            metadataLeaf8.Id = 1031;
            metadataLeaf8.ThisComponent = this.smsMaxLengthLabeledTextBox;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MinimumSize = new System.Drawing.Size(458, 563);
            this.Name = "TechnicianNotificationPanel";
            this.Size = new System.Drawing.Size(465, 563);
            this.ConsolidateMetadataIds();
            this.emailGroupBox.ResumeLayout(false);
            this.emailGroupBox.PerformLayout();
            this.emailTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.emailContactBindingSource)).EndInit();
            this.smsGroupBox.ResumeLayout(false);
            this.smsTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textMessageContactBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
