namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class ReportScheduleDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf isEnabledCheckBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf optionsGroupBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf obeyOperatingHoursCheckBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf deliveryOptionsGroupBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf subjectTextBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf toAddressTextBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf scheduleEffectiveDateGroupBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf firstOccurrenceDateTimePickerMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf recurrencePatternGroupBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf selectedReportGroupBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf selectedReportGridLookUpEditMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf moreButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBarMetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.isEnabledCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.reportScheduleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.optionsGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.obeyOperatingHoursCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.deliveryOptionsGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.toAddressTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.subjectTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.moreButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.scheduleEffectiveDateGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.firstOccurrenceDateTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
            this.recurrencePatternGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.recurrenceControl = new BrariVan.Application.Framework.WinForms.RecurrenceControl();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.selectedReportGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.selectedReportGridLookUpEdit = new BrariVan.Application.Framework.WinForms.BrariVanLabeledGridLookUpEdit();
            this.timeZoneLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.reportScheduleBindingSource)).BeginInit();
            this.optionsGroupBox.SuspendLayout();
            this.deliveryOptionsGroupBox.SuspendLayout();
            this.scheduleEffectiveDateGroupBox.SuspendLayout();
            this.recurrencePatternGroupBox.SuspendLayout();
            this.selectedReportGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // isEnabledCheckBox
            // 
            this.isEnabledCheckBox.AutoSize = true;
            this.isEnabledCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportScheduleBindingSource, "IsEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.isEnabledCheckBox.Location = new System.Drawing.Point(10, 520);
            this.isEnabledCheckBox.Name = "isEnabledCheckBox";
            this.isEnabledCheckBox.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.isEnabledCheckBox.Size = new System.Drawing.Size(113, 22);
            this.isEnabledCheckBox.TabIndex = 0;
            this.isEnabledCheckBox.Text = "Schedule Enabled";
            this.isEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // reportScheduleBindingSource
            // 
            this.reportScheduleBindingSource.DataSource = typeof(BrariVan.Core.BOM.Reporting.ReportSchedule);
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.optionsGroupBox.Controls.Add(this.obeyOperatingHoursCheckBox);
            this.optionsGroupBox.Location = new System.Drawing.Point(10, 460);
            this.optionsGroupBox.Name = "optionsGroupBox";
            this.optionsGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.optionsGroupBox.Size = new System.Drawing.Size(477, 55);
            this.optionsGroupBox.TabIndex = 4;
            this.optionsGroupBox.TabStop = false;
            this.optionsGroupBox.Text = "Options";
            // 
            // obeyOperatingHoursCheckBox
            // 
            this.obeyOperatingHoursCheckBox.AutoSize = true;
            this.obeyOperatingHoursCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportScheduleBindingSource, "ObeyOperatingHours", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.obeyOperatingHoursCheckBox.Location = new System.Drawing.Point(13, 23);
            this.obeyOperatingHoursCheckBox.Name = "obeyOperatingHoursCheckBox";
            this.obeyOperatingHoursCheckBox.Size = new System.Drawing.Size(272, 17);
            this.obeyOperatingHoursCheckBox.TabIndex = 1;
            this.obeyOperatingHoursCheckBox.Text = "Use Operating Hours when calculating time intervals";
            this.obeyOperatingHoursCheckBox.UseVisualStyleBackColor = true;
            // 
            // deliveryOptionsGroupBox
            // 
            this.deliveryOptionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.deliveryOptionsGroupBox.Controls.Add(this.moreButton);
            this.deliveryOptionsGroupBox.Controls.Add(this.subjectTextBox);
            this.deliveryOptionsGroupBox.Controls.Add(this.toAddressTextBox);
            this.deliveryOptionsGroupBox.Location = new System.Drawing.Point(10, 135);
            this.deliveryOptionsGroupBox.Name = "deliveryOptionsGroupBox";
            this.deliveryOptionsGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.deliveryOptionsGroupBox.Size = new System.Drawing.Size(477, 145);
            this.deliveryOptionsGroupBox.TabIndex = 2;
            this.deliveryOptionsGroupBox.TabStop = false;
            this.deliveryOptionsGroupBox.Text = "Delivery Options";
            // 
            // moreButton
            // 
            this.moreButton.AutoSize = true;
            this.moreButton.Location = new System.Drawing.Point(13, 110);
            this.moreButton.Name = "moreButton";
            this.moreButton.Size = new System.Drawing.Size(75, 23);
            this.moreButton.TabIndex = 2;
            this.moreButton.Text = "More";
            this.moreButton.UseVisualStyleBackColor = true;
            this.moreButton.Click += new System.EventHandler(this.moreButton_Click);
            // 
            // subjectTextBox
            // 
            this.subjectTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.subjectTextBox.AutoSize = true;
            this.subjectTextBox.Caption = "Subject:";
            this.subjectTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportScheduleBindingSource, "Subject", true));
            this.subjectTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.subjectTextBox.FormKey = null;
            this.subjectTextBox.HasPaddingForErrorIcon = true;
            this.subjectTextBox.Location = new System.Drawing.Point(13, 65);
            this.subjectTextBox.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.Size = new System.Drawing.Size(455, 20);
            this.subjectTextBox.TabIndex = 1;
            // 
            // toAddressTextBox
            // 
            this.toAddressTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.toAddressTextBox.AutoSize = true;
            this.toAddressTextBox.Caption = "To:";
            this.toAddressTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportScheduleBindingSource, "ToAddress", true));
            this.toAddressTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.toAddressTextBox.FormKey = null;
            this.toAddressTextBox.HasPaddingForErrorIcon = true;
            this.toAddressTextBox.Location = new System.Drawing.Point(13, 23);
            this.toAddressTextBox.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.toAddressTextBox.Name = "toAddressTextBox";
            this.toAddressTextBox.Size = new System.Drawing.Size(455, 20);
            this.toAddressTextBox.TabIndex = 0;
            // 
            // scheduleEffectiveDateGroupBox
            // 
            this.scheduleEffectiveDateGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scheduleEffectiveDateGroupBox.Controls.Add(this.firstOccurrenceDateTimePicker);
            this.scheduleEffectiveDateGroupBox.Location = new System.Drawing.Point(300, 49);
            this.scheduleEffectiveDateGroupBox.Name = "scheduleEffectiveDateGroupBox";
            this.scheduleEffectiveDateGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.scheduleEffectiveDateGroupBox.Size = new System.Drawing.Size(188, 71);
            this.scheduleEffectiveDateGroupBox.TabIndex = 1;
            this.scheduleEffectiveDateGroupBox.TabStop = false;
            this.scheduleEffectiveDateGroupBox.Text = "Schedule Effective Date";
            // 
            // firstOccurrenceDateTimePicker
            // 
            this.firstOccurrenceDateTimePicker.Caption = "Date of First Occurrence:";
            this.firstOccurrenceDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.reportScheduleBindingSource, "StartDate", true));
            this.firstOccurrenceDateTimePicker.DateTime = new System.DateTime(0L);
            this.firstOccurrenceDateTimePicker.DisplayFormatString = "d";
            this.firstOccurrenceDateTimePicker.EditFormatString = "d";
            this.firstOccurrenceDateTimePicker.EditMask = "d";
            this.firstOccurrenceDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.firstOccurrenceDateTimePicker.FormKey = null;
            this.firstOccurrenceDateTimePicker.HasPaddingForErrorIcon = true;
            this.firstOccurrenceDateTimePicker.Location = new System.Drawing.Point(10, 23);
            this.firstOccurrenceDateTimePicker.Margin = new System.Windows.Forms.Padding(0);
            this.firstOccurrenceDateTimePicker.Name = "firstOccurrenceDateTimePicker";
            this.firstOccurrenceDateTimePicker.Size = new System.Drawing.Size(168, 35);
            this.firstOccurrenceDateTimePicker.TabIndex = 0;
            this.firstOccurrenceDateTimePicker.Text = "1/1/0001";
            // 
            // recurrencePatternGroupBox
            // 
            this.recurrencePatternGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.recurrencePatternGroupBox.Location = new System.Drawing.Point(10, 296);
            this.recurrencePatternGroupBox.Name = "recurrencePatternGroupBox";
            this.recurrencePatternGroupBox.Controls.Add(this.recurrenceControl);
            this.recurrencePatternGroupBox.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.recurrencePatternGroupBox.Size = new System.Drawing.Size(477, 150);
            this.recurrencePatternGroupBox.TabIndex = 3;
            this.recurrencePatternGroupBox.TabStop = false;
            this.recurrencePatternGroupBox.Text = "Recurrence Pattern";
            // 
            // recurrenceControl
            // 
            this.recurrenceControl.Location = new System.Drawing.Point(0, 0);
            this.recurrenceControl.Name = "recurrenceControl";
            this.recurrenceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recurrenceControl.Size = new System.Drawing.Size(59, 20);
            this.recurrenceControl.TabIndex = 0;
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 545);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            helpButtonMetadataLeaf.ComponentName = "helpButton";
            helpButtonMetadataLeaf.Id = 9089;
            cancelButtonMetadataLeaf.ComponentName = "cancelButton";
            cancelButtonMetadataLeaf.Id = 9091;
            acceptButtonMetadataLeaf.ComponentName = "acceptButton";
            acceptButtonMetadataLeaf.Id = 9090;
            this.dialogButtonBar.MetadataIds.Add(helpButtonMetadataLeaf);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadataLeaf);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadataLeaf);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(479, 45);
            this.dialogButtonBar.TabIndex = 6;
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // selectedReportGroupBox
            // 
            this.selectedReportGroupBox.Controls.Add(this.selectedReportGridLookUpEdit);
            this.selectedReportGroupBox.Location = new System.Drawing.Point(10, 49);
            this.selectedReportGroupBox.Name = "selectedReportGroupBox";
            this.selectedReportGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.selectedReportGroupBox.Size = new System.Drawing.Size(275, 71);
            this.selectedReportGroupBox.TabIndex = 0;
            this.selectedReportGroupBox.TabStop = false;
            this.selectedReportGroupBox.Text = "Selected Report";
            // 
            // selectedReportGridLookUpEdit
            // 
            this.selectedReportGridLookUpEdit.Caption = "Report Name:";
            this.selectedReportGridLookUpEdit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.selectedReportGridLookUpEdit.FormKey = null;
            this.selectedReportGridLookUpEdit.HasPaddingForErrorIcon = true;
            this.selectedReportGridLookUpEdit.Location = new System.Drawing.Point(13, 23);
            this.selectedReportGridLookUpEdit.Margin = new System.Windows.Forms.Padding(0);
            this.selectedReportGridLookUpEdit.Name = "selectedReportGridLookUpEdit";
            this.selectedReportGridLookUpEdit.Size = new System.Drawing.Size(250, 35);
            this.selectedReportGridLookUpEdit.EditValueChanged += new System.EventHandler(this.selectedReportGridLookUpEdit_EditValueChanged);
            this.selectedReportGridLookUpEdit.TabIndex = 0;
            // 
            // timeZoneLabel
            // 
            this.timeZoneLabel.Location = new System.Drawing.Point(10, 10);
            this.timeZoneLabel.Name = "timeZoneLabel";
            this.timeZoneLabel.Size = new System.Drawing.Size(479, 36);
            this.timeZoneLabel.TabIndex = 7;
            this.timeZoneLabel.Text = "Dates and times are shown in the BrariVan Server’s time zone:\r\n{0}";
            // 
            // ReportScheduleDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 595);
            this.Controls.Add(this.timeZoneLabel);
            this.Controls.Add(this.isEnabledCheckBox);
            this.Controls.Add(this.optionsGroupBox);
            this.Controls.Add(this.deliveryOptionsGroupBox);
            this.Controls.Add(this.scheduleEffectiveDateGroupBox);
            this.Controls.Add(this.recurrencePatternGroupBox);
            this.Controls.Add(this.dialogButtonBar);
            this.Controls.Add(this.selectedReportGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpContextId = 12020;
            isEnabledCheckBoxMetadataLeaf.ComponentName = "isEnabledCheckBox";
            isEnabledCheckBoxMetadataLeaf.Id = 9088;
            isEnabledCheckBoxMetadataLeaf.ThisComponent = this.isEnabledCheckBox;
            optionsGroupBoxMetadataLeaf.ComponentName = "optionsGroupBox";
            optionsGroupBoxMetadataLeaf.Id = 9086;
            optionsGroupBoxMetadataLeaf.ThisComponent = this.optionsGroupBox;
            obeyOperatingHoursCheckBoxMetadataLeaf.ComponentName = "obeyOperatingHoursCheckBox";
            obeyOperatingHoursCheckBoxMetadataLeaf.Id = 9087;
            obeyOperatingHoursCheckBoxMetadataLeaf.ThisComponent = this.obeyOperatingHoursCheckBox;
            deliveryOptionsGroupBoxMetadataLeaf.ComponentName = "deliveryOptionsGroupBox";
            deliveryOptionsGroupBoxMetadataLeaf.Id = 9082;
            deliveryOptionsGroupBoxMetadataLeaf.ThisComponent = this.deliveryOptionsGroupBox;
            subjectTextBoxMetadataLeaf.ComponentName = "subjectTextBox";
            subjectTextBoxMetadataLeaf.Id = 9084;
            subjectTextBoxMetadataLeaf.ThisComponent = this.subjectTextBox;
            toAddressTextBoxMetadataLeaf.ComponentName = "toAddressTextBox";
            toAddressTextBoxMetadataLeaf.Id = 9083;
            toAddressTextBoxMetadataLeaf.ThisComponent = this.toAddressTextBox;
            scheduleEffectiveDateGroupBoxMetadataLeaf.ComponentName = "scheduleEffectiveDateGroupBox";
            scheduleEffectiveDateGroupBoxMetadataLeaf.Id = 9080;
            scheduleEffectiveDateGroupBoxMetadataLeaf.ThisComponent = this.scheduleEffectiveDateGroupBox;
            firstOccurrenceDateTimePickerMetadataLeaf.ComponentName = "BrariVanLabeledDateTimePicker";
            firstOccurrenceDateTimePickerMetadataLeaf.Id = 9081;
            firstOccurrenceDateTimePickerMetadataLeaf.ThisComponent = this.firstOccurrenceDateTimePicker;
            recurrencePatternGroupBoxMetadataLeaf.ComponentName = "recurrencePatternGroupBox";
            recurrencePatternGroupBoxMetadataLeaf.Id = 9092;
            recurrencePatternGroupBoxMetadataLeaf.ThisComponent = this.recurrencePatternGroupBox;
            selectedReportGroupBoxMetadataLeaf.ComponentName = "selectedReportGroupBox";
            selectedReportGroupBoxMetadataLeaf.Id = 9078;
            selectedReportGroupBoxMetadataLeaf.ThisComponent = this.selectedReportGroupBox;
            selectedReportGridLookUpEditMetadataLeaf.ComponentName = "selectedReportGridLookUpEdit";
            selectedReportGridLookUpEditMetadataLeaf.Id = 9079;
            selectedReportGridLookUpEditMetadataLeaf.ThisComponent = this.selectedReportGridLookUpEdit;
            moreButtonMetadataLeaf.ComponentName = "moreButton";
            moreButtonMetadataLeaf.Id = 9085;
            moreButtonMetadataLeaf.ThisComponent = this.moreButton;
            dialogButtonBarMetadataContainer.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadataContainer.MetadataIds.Add(helpButtonMetadataLeaf);
            dialogButtonBarMetadataContainer.MetadataIds.Add(cancelButtonMetadataLeaf);
            dialogButtonBarMetadataContainer.MetadataIds.Add(acceptButtonMetadataLeaf);
            dialogButtonBarMetadataContainer.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(isEnabledCheckBoxMetadataLeaf);
            this.MetadataIds.Add(optionsGroupBoxMetadataLeaf);
            this.MetadataIds.Add(obeyOperatingHoursCheckBoxMetadataLeaf);
            this.MetadataIds.Add(deliveryOptionsGroupBoxMetadataLeaf);
            this.MetadataIds.Add(subjectTextBoxMetadataLeaf);
            this.MetadataIds.Add(toAddressTextBoxMetadataLeaf);
            this.MetadataIds.Add(scheduleEffectiveDateGroupBoxMetadataLeaf);
            this.MetadataIds.Add(firstOccurrenceDateTimePickerMetadataLeaf);
            this.MetadataIds.Add(recurrencePatternGroupBoxMetadataLeaf);
            this.MetadataIds.Add(selectedReportGroupBoxMetadataLeaf);
            this.MetadataIds.Add(selectedReportGridLookUpEditMetadataLeaf);
            this.MetadataIds.Add(moreButtonMetadataLeaf);
            this.MetadataIds.Add(dialogButtonBarMetadataContainer);
            this.Name = "ReportScheduleDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "Report Schedule";
            ((System.ComponentModel.ISupportInitialize)(this.reportScheduleBindingSource)).EndInit();
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();
            this.deliveryOptionsGroupBox.ResumeLayout(false);
            this.deliveryOptionsGroupBox.PerformLayout();
            this.scheduleEffectiveDateGroupBox.ResumeLayout(false);
            this.recurrencePatternGroupBox.ResumeLayout(false);
            this.recurrencePatternGroupBox.PerformLayout();
            this.selectedReportGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox selectedReportGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledGridLookUpEdit selectedReportGridLookUpEdit;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox obeyOperatingHoursCheckBox;
        private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox recurrencePatternGroupBox;
        private BrariVan.Application.Framework.WinForms.RecurrenceControl recurrenceControl;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox scheduleEffectiveDateGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker firstOccurrenceDateTimePicker;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox deliveryOptionsGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox toAddressTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox subjectTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanButton moreButton;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox optionsGroupBox;
        private System.Windows.Forms.BindingSource reportScheduleBindingSource;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox isEnabledCheckBox;
        private System.Windows.Forms.Label timeZoneLabel;
    }
}
