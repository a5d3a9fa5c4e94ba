namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class NotificationTemplateEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._panelDescriptionBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.emailMessageGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.subjectTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.templateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.subjectFieldButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.bodyFieldButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.bodyRichTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledRichTextBox();
            this.includeAttachmentsCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.textMessageGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.smsMessageTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.smsFieldButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.alwaysSendSMSCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.emailMessageGroupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.templateBindingSource)).BeginInit();
            this.textMessageGroupBox.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelDescriptionBrariVanLabel
            // 
            this._panelDescriptionBrariVanLabel.AutoSize = true;
            this._panelDescriptionBrariVanLabel.IsRequired = false;
            this._panelDescriptionBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._panelDescriptionBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._panelDescriptionBrariVanLabel.Name = "_panelDescriptionBrariVanLabel";
            this._panelDescriptionBrariVanLabel.Size = new System.Drawing.Size(456, 26);
            this._panelDescriptionBrariVanLabel.TabIndex = 0;
            this._panelDescriptionBrariVanLabel.Text = "The notification template below can be customized to include relevant data fields. For example: \r\n{LABEL: ...}";
            // 
            // emailMessageGroupBox
            // 
            this.emailMessageGroupBox.Controls.Add(this.tableLayoutPanel2);
            this.emailMessageGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailMessageGroupBox.Location = new System.Drawing.Point(0, 26);
            this.emailMessageGroupBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.emailMessageGroupBox.Name = "emailMessageGroupBox";
            this.emailMessageGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.emailMessageGroupBox.Size = new System.Drawing.Size(480, 442);
            this.emailMessageGroupBox.TabIndex = 1;
            this.emailMessageGroupBox.TabStop = false;
            this.emailMessageGroupBox.Text = "E-mail MEssage";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.subjectTextBox, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.subjectFieldButton, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.bodyFieldButton, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.bodyRichTextBox, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.includeAttachmentsCheckBox, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(465, 409);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // subjectTextBox
            // 
            this.subjectTextBox.Caption = "E-mail Subject:";
            this.subjectTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.templateBindingSource, "Subject", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, ""));
            this.subjectTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subjectTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.subjectTextBox.FormKey = null;
            this.subjectTextBox.HasPaddingForErrorIcon = false;
            this.subjectTextBox.Location = new System.Drawing.Point(0, 10);
            this.subjectTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.Size = new System.Drawing.Size(378, 36);
            this.subjectTextBox.TabIndex = 0;
            // 
            // templateBindingSource
            // 
            this.templateBindingSource.DataSource = typeof(BrariVan.Core.BOM.Notification.Template);
            // 
            // subjectFieldButton
            // 
            this.subjectFieldButton.AutoSize = true;
            this.subjectFieldButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.subjectFieldButton.Location = new System.Drawing.Point(388, 23);
            this.subjectFieldButton.Margin = new System.Windows.Forms.Padding(10, 23, 0, 0);
            this.subjectFieldButton.Name = "subjectFieldButton";
            this.subjectFieldButton.Size = new System.Drawing.Size(77, 23);
            this.subjectFieldButton.TabIndex = 1;
            this.subjectFieldButton.Text = "Insert Field...";
            this.subjectFieldButton.UseVisualStyleBackColor = true;
            this.subjectFieldButton.Click += new System.EventHandler(this.OnInsertSubject);
            // 
            // bodyFieldButton
            // 
            this.bodyFieldButton.AutoSize = true;
            this.bodyFieldButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.bodyFieldButton.Location = new System.Drawing.Point(388, 69);
            this.bodyFieldButton.Margin = new System.Windows.Forms.Padding(10, 23, 0, 0);
            this.bodyFieldButton.Name = "bodyFieldButton";
            this.bodyFieldButton.Size = new System.Drawing.Size(77, 23);
            this.bodyFieldButton.TabIndex = 2;
            this.bodyFieldButton.Text = "Insert Field...";
            this.bodyFieldButton.UseVisualStyleBackColor = true;
            this.bodyFieldButton.Click += new System.EventHandler(this.OnInsertBody);
            // 
            // bodyRichTextBox
            // 
            this.bodyRichTextBox.Caption = "E-mail Body:";
            this.bodyRichTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.templateBindingSource, "Body", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, ""));
            this.bodyRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyRichTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.TopRight;
            this.bodyRichTextBox.FormKey = null;
            this.bodyRichTextBox.HasPaddingForErrorIcon = true;
            this.bodyRichTextBox.Location = new System.Drawing.Point(0, 56);
            this.bodyRichTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.bodyRichTextBox.Name = "bodyRichTextBox";
            this.bodyRichTextBox.Size = new System.Drawing.Size(378, 326);
            this.bodyRichTextBox.TabIndex = 3;
            // 
            // includeAttachmentsCheckBox
            // 
            this.includeAttachmentsCheckBox.AutoSize = true;
            this.includeAttachmentsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.templateBindingSource, "ShouldIncludeAttachments", true));
            this.includeAttachmentsCheckBox.Location = new System.Drawing.Point(0, 392);
            this.includeAttachmentsCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.includeAttachmentsCheckBox.Name = "includeAttachmentsCheckBox";
            this.includeAttachmentsCheckBox.Size = new System.Drawing.Size(188, 17);
            this.includeAttachmentsCheckBox.TabIndex = 4;
            this.includeAttachmentsCheckBox.Text = "Include Attachments in notification";
            this.includeAttachmentsCheckBox.UseVisualStyleBackColor = true;
            // 
            // textMessageGroupBox
            // 
            this.textMessageGroupBox.Controls.Add(this.tableLayoutPanel3);
            this.textMessageGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textMessageGroupBox.Location = new System.Drawing.Point(0, 483);
            this.textMessageGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.textMessageGroupBox.Name = "textMessageGroupBox";
            this.textMessageGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.textMessageGroupBox.Size = new System.Drawing.Size(480, 97);
            this.textMessageGroupBox.TabIndex = 2;
            this.textMessageGroupBox.TabStop = false;
            this.textMessageGroupBox.Text = "Text Message (SMS)";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.smsMessageTextBox, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.smsFieldButton, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.alwaysSendSMSCheckBox, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(465, 64);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // smsMessageTextBox
            // 
            this.smsMessageTextBox.Caption = "SMS Message:";
            this.smsMessageTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.templateBindingSource, "TextMessage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, ""));
            this.smsMessageTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smsMessageTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.smsMessageTextBox.FormKey = null;
            this.smsMessageTextBox.HasPaddingForErrorIcon = false;
            this.smsMessageTextBox.Location = new System.Drawing.Point(0, 17);
            this.smsMessageTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.smsMessageTextBox.Name = "smsMessageTextBox";
            this.smsMessageTextBox.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.smsMessageTextBox.Size = new System.Drawing.Size(378, 47);
            this.smsMessageTextBox.TabIndex = 1;
            // 
            // smsFieldButton
            // 
            this.smsFieldButton.AutoSize = true;
            this.smsFieldButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.smsFieldButton.Location = new System.Drawing.Point(388, 40);
            this.smsFieldButton.Margin = new System.Windows.Forms.Padding(10, 23, 0, 0);
            this.smsFieldButton.Name = "smsFieldButton";
            this.smsFieldButton.Size = new System.Drawing.Size(77, 23);
            this.smsFieldButton.TabIndex = 2;
            this.smsFieldButton.Text = "Insert Field...";
            this.smsFieldButton.UseVisualStyleBackColor = true;
            this.smsFieldButton.Click += new System.EventHandler(this.OnInsertSMSField);
            // 
            // alwaysSendSMSCheckBox
            // 
            this.alwaysSendSMSCheckBox.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.alwaysSendSMSCheckBox, 2);
            this.alwaysSendSMSCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.templateBindingSource, "EnableTextMessage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.alwaysSendSMSCheckBox.Location = new System.Drawing.Point(0, 0);
            this.alwaysSendSMSCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.alwaysSendSMSCheckBox.Name = "alwaysSendSMSCheckBox";
            this.alwaysSendSMSCheckBox.Size = new System.Drawing.Size(321, 17);
            this.alwaysSendSMSCheckBox.TabIndex = 0;
            this.alwaysSendSMSCheckBox.Text = "Send this text message every time an e-mail notification is sent.";
            this.alwaysSendSMSCheckBox.UseVisualStyleBackColor = true;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._panelDescriptionBrariVanLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.emailMessageGroupBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textMessageGroupBox, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(480, 580);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // NotificationTemplateEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "_panelDescriptionBrariVanLabel";
            metadataLeaf1.Id = -1;
            metadataLeaf1.ThisComponent = this._panelDescriptionBrariVanLabel;
            metadataLeaf2.ComponentName = "emailMessageGroupBox";
            metadataLeaf2.Id = 6703;
            metadataLeaf2.ThisComponent = this.emailMessageGroupBox;
            metadataLeaf3.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf3.Id = 5050;
            metadataLeaf3.ThisComponent = this.subjectTextBox;
            metadataLeaf4.ComponentName = "subjectFieldButton";
            metadataLeaf4.Id = 5051;
            metadataLeaf4.ThisComponent = this.subjectFieldButton;
            metadataLeaf5.ComponentName = "bodyFieldButton";
            metadataLeaf5.Id = 5053;
            metadataLeaf5.ThisComponent = this.bodyFieldButton;
            metadataLeaf6.ComponentName = "BrariVanLabeledRichTextBox";
            metadataLeaf6.Id = 5052;
            metadataLeaf6.ThisComponent = this.bodyRichTextBox;
            metadataLeaf7.ComponentName = "includeAttachmentsCheckBox";
            metadataLeaf7.Id = 5075;
            metadataLeaf7.ThisComponent = this.includeAttachmentsCheckBox;
            metadataLeaf8.ComponentName = "textMessageGroupBox";
            metadataLeaf8.Id = 6704;
            metadataLeaf8.ThisComponent = this.textMessageGroupBox;
            metadataLeaf9.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf9.Id = 6430;
            metadataLeaf9.ThisComponent = this.smsMessageTextBox;
            metadataLeaf10.ComponentName = "smsFieldButton";
            metadataLeaf10.Id = 6431;
            metadataLeaf10.ThisComponent = this.smsFieldButton;
            metadataLeaf11.ComponentName = "alwaysSendSMSCheckBox";
            metadataLeaf11.Id = 6705;
            metadataLeaf11.ThisComponent = this.alwaysSendSMSCheckBox;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.MetadataIds.Add(metadataLeaf10);
            this.MetadataIds.Add(metadataLeaf11);
            this.Name = "NotificationTemplateEditor";
            this.Size = new System.Drawing.Size(480, 580);
            this.ConsolidateMetadataIds();
            this.emailMessageGroupBox.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.templateBindingSource)).EndInit();
            this.textMessageGroupBox.ResumeLayout(false);
            this.textMessageGroupBox.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.BindingSource templateBindingSource;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel _panelDescriptionBrariVanLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox emailMessageGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox textMessageGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox subjectTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanButton subjectFieldButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton bodyFieldButton;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledRichTextBox bodyRichTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox includeAttachmentsCheckBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox alwaysSendSMSCheckBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox smsMessageTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanButton smsFieldButton;
    }
}
