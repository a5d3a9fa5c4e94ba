using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class ConfigureNonWorkingDayDialog
    {
        #region Fields

        private IContainer components;
        private TableLayoutPanel baseTableLayoutPanel;
        private BrariVanLabel _dialogDescriptionBrariVanLabel;
        private BrariVanLabeledTextBox _descriptionBrariVanLabeledTextBox;
        private BrariVanLabeledDateTimePicker _dateBrariVanLabeledDateTimePicker;
        private TableLayoutOrganizer tableLayoutOrganizer;
        private BrariVanButton _okBrariVanButton;
        private BrariVanButton _cancelBrariVanButton;
        private FlowLayoutPanel buttonFlowLayoutPanel;

        #endregion Fields

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            MetadataLeaf resource = new MetadataLeaf();
            MetadataLeaf resource2 = new MetadataLeaf();
            MetadataLeaf resource3 = new MetadataLeaf();
            MetadataLeaf resource4 = new MetadataLeaf();
            MetadataLeaf resource5 = new MetadataLeaf();

            this._dialogDescriptionBrariVanLabel = new BrariVanLabel();
            this._dateBrariVanLabeledDateTimePicker = new BrariVanLabeledDateTimePicker();
            this._descriptionBrariVanLabeledTextBox = new BrariVanLabeledTextBox();
            this._okBrariVanButton = new BrariVanButton();
            this._cancelBrariVanButton = new BrariVanButton();
            this.baseTableLayoutPanel = new TableLayoutPanel();
            this.buttonFlowLayoutPanel = new FlowLayoutPanel();
            this.tableLayoutOrganizer = new TableLayoutOrganizer(this.components);

            this.baseTableLayoutPanel.SuspendLayout();
            this.buttonFlowLayoutPanel.SuspendLayout();
            base.SuspendLayout();

            this._dialogDescriptionBrariVanLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this._dialogDescriptionBrariVanLabel.AutoSize = true;
            this._dialogDescriptionBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._dialogDescriptionBrariVanLabel.Margin = new Padding(0);
            this._dialogDescriptionBrariVanLabel.Name = "_dialogDescriptionBrariVanLabel";
            this._dialogDescriptionBrariVanLabel.Size = new System.Drawing.Size(279, 13);
            this._dialogDescriptionBrariVanLabel.TabIndex = 0;
            this._dialogDescriptionBrariVanLabel.Text = "Enter the date and description of the day off:";

            this._dateBrariVanLabeledDateTimePicker.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this._dateBrariVanLabeledDateTimePicker.AutoSize = true;
            this._dateBrariVanLabeledDateTimePicker.Caption = "Date:";
            this._dateBrariVanLabeledDateTimePicker.DateTime = new System.DateTime(0L);
            this._dateBrariVanLabeledDateTimePicker.DisplayFormatString = "d";
            this._dateBrariVanLabeledDateTimePicker.EditFormatString = "d";
            this._dateBrariVanLabeledDateTimePicker.EditMask = "d";
            this._dateBrariVanLabeledDateTimePicker.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this._dateBrariVanLabeledDateTimePicker.FormKey = null;
            this._dateBrariVanLabeledDateTimePicker.HasPaddingForErrorIcon = true;
            this._dateBrariVanLabeledDateTimePicker.Location = new System.Drawing.Point(0, 23);
            this._dateBrariVanLabeledDateTimePicker.Margin = new Padding(0, 10, 0, 0);
            this._dateBrariVanLabeledDateTimePicker.Name = "_dateBrariVanLabeledDateTimePicker";
            this._dateBrariVanLabeledDateTimePicker.Size = new System.Drawing.Size(279, 35);
            this._dateBrariVanLabeledDateTimePicker.TabIndex = 1;
            this._dateBrariVanLabeledDateTimePicker.Text = "1/1/0001";

            this._descriptionBrariVanLabeledTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this._descriptionBrariVanLabeledTextBox.AutoSize = true;
            this._descriptionBrariVanLabeledTextBox.Caption = "Description:";
            this._descriptionBrariVanLabeledTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this._descriptionBrariVanLabeledTextBox.FormKey = null;
            this._descriptionBrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._descriptionBrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 68);
            this._descriptionBrariVanLabeledTextBox.Margin = new Padding(0, 10, 0, 0);
            this._descriptionBrariVanLabeledTextBox.Name = "_descriptionBrariVanLabeledTextBox";
            this._descriptionBrariVanLabeledTextBox.Size = new System.Drawing.Size(279, 35);
            this._descriptionBrariVanLabeledTextBox.TabIndex = 2;

            this._okBrariVanButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this._okBrariVanButton.Location = new System.Drawing.Point(119, 20);
            this._okBrariVanButton.Margin = new Padding(0, 20, 0, 0);
            this._okBrariVanButton.Name = "_okBrariVanButton";
            this._okBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._okBrariVanButton.TabIndex = 3;
            this._okBrariVanButton.Text = "&Ok";
            this._okBrariVanButton.UseVisualStyleBackColor = true;
            this._okBrariVanButton.Click += new System.EventHandler(okBrariVanButton_Click);

            this._cancelBrariVanButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this._cancelBrariVanButton.Location = new System.Drawing.Point(204, 20);
            this._cancelBrariVanButton.Margin = new Padding(10, 20, 0, 0);
            this._cancelBrariVanButton.Name = "_cancelBrariVanButton";
            this._cancelBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._cancelBrariVanButton.TabIndex = 4;
            this._cancelBrariVanButton.Text = "&Cancel";
            this._cancelBrariVanButton.UseVisualStyleBackColor = true;
            this._cancelBrariVanButton.Click += new System.EventHandler(cancelBrariVanButton_Click);

            this.baseTableLayoutPanel.ColumnCount = 1;
            this.baseTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));

            this.baseTableLayoutPanel.Controls.Add(this._dialogDescriptionBrariVanLabel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this._descriptionBrariVanLabeledTextBox, 0, 2);
            this.baseTableLayoutPanel.Controls.Add(this._dateBrariVanLabeledDateTimePicker, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this.buttonFlowLayoutPanel, 0, 3);
            this.baseTableLayoutPanel.Dock = DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.baseTableLayoutPanel.Margin = new Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 4;

            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(279, 155);
            this.baseTableLayoutPanel.TabIndex = 0;

            this.buttonFlowLayoutPanel.AutoSize = true;
            this.buttonFlowLayoutPanel.Controls.Add(this._cancelBrariVanButton);
            this.buttonFlowLayoutPanel.Controls.Add(this._okBrariVanButton);
            this.buttonFlowLayoutPanel.Dock = DockStyle.Fill;
            this.buttonFlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonFlowLayoutPanel.Location = new System.Drawing.Point(0, 103);
            this.buttonFlowLayoutPanel.Margin = new Padding(0);
            this.buttonFlowLayoutPanel.Name = "buttonFlowLayoutPanel";
            this.buttonFlowLayoutPanel.Size = new System.Drawing.Size(279, 52);
            this.buttonFlowLayoutPanel.TabIndex = 0;

            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            base.AcceptButton = this._okBrariVanButton;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            base.CancelButton = this._cancelBrariVanButton;
            base.ClientSize = new System.Drawing.Size(299, 175);
            base.Controls.Add(this.baseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.FormMetadataId = 2136;

            resource.ComponentName = "_dialogDescriptionBrariVanLabel";
            resource.Id = 2137;
            resource.ThisComponent = this._dialogDescriptionBrariVanLabel;

            resource2.ComponentName = "BrariVanLabeledTextBox";
            resource2.Id = 2139;
            resource2.ThisComponent = this._descriptionBrariVanLabeledTextBox;

            resource3.ComponentName = "BrariVanLabeledDateTimePicker";
            resource3.Id = 2138;
            resource3.ThisComponent = this._dateBrariVanLabeledDateTimePicker;

            resource4.ComponentName = "_cancelBrariVanButton";
            resource4.Id = 3114;
            resource4.ThisComponent = this._cancelBrariVanButton;

            resource5.ComponentName = "_okBrariVanButton";
            resource5.Id = 3113;
            resource5.ThisComponent = this._okBrariVanButton;

            base.MetadataIds.Add(resource);
            base.MetadataIds.Add(resource2);
            base.MetadataIds.Add(resource3);
            base.MetadataIds.Add(resource4);
            base.MetadataIds.Add(resource5);

            base.Name = "ConfigureNonWorkingDayDialog";
            base.Padding = new Padding(10);
            this.Text = "Configure Non-Working Day";
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.buttonFlowLayoutPanel.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        #endregion Methods
    }
}
