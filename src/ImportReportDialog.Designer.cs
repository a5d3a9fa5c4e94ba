using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class ImportReportDialog
    {
        private System.ComponentModel.IContainer components;
        private DialogButtonBar importReportDialogButtonBar;
        private TableLayoutPanel importDialogLayoutPanel;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private OpenFileDialog selectReportDialog;
        private BrariVanLabeledTextBox reportTitleTextBox;
        private BrariVanButton browseButton;
        private BrariVanLabeledTextBox reportFileNameTextBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLeaf helpButtonMetadata = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
            MetadataLeaf reportFileNameMetadata = new MetadataLeaf();
            MetadataLeaf reportTitleMetadata = new MetadataLeaf();
            MetadataLeaf browseButtonMetadata = new MetadataLeaf();
            MetadataContainer buttonBarMetadata = new MetadataContainer();
            this.reportFileNameTextBox = new BrariVanLabeledTextBox();
            this.reportTitleTextBox = new BrariVanLabeledTextBox();
            this.browseButton = new BrariVanButton();
            this.importReportDialogButtonBar = new DialogButtonBar();
            this.importDialogLayoutPanel = new TableLayoutPanel();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            this.selectReportDialog = new OpenFileDialog();
            this.importDialogLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportFileNameTextBox
            // 
            this.reportFileNameTextBox.Caption = "Select filename of report to add:";
            this.reportFileNameTextBox.Dock = DockStyle.Fill;
            this.reportFileNameTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.reportFileNameTextBox.FormKey = null;
            this.reportFileNameTextBox.HasPaddingForErrorIcon = true;
            this.reportFileNameTextBox.Location = new System.Drawing.Point(0, 0);
            this.reportFileNameTextBox.Margin = new Padding(0);
            this.reportFileNameTextBox.Name = "reportFileNameTextBox";
            this.reportFileNameTextBox.ReadOnly = true;
            this.reportFileNameTextBox.Size = new System.Drawing.Size(298, 36);
            this.reportFileNameTextBox.TabIndex = 0;
            // 
            // reportTitleTextBox
            // 
            this.reportTitleTextBox.Caption = "Report Title:";
            this.importDialogLayoutPanel.SetColumnSpan(this.reportTitleTextBox, 2);
            this.reportTitleTextBox.Dock = DockStyle.Fill;
            this.reportTitleTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.reportTitleTextBox.FormKey = null;
            this.reportTitleTextBox.HasPaddingForErrorIcon = true;
            this.reportTitleTextBox.Location = new System.Drawing.Point(0, 46);
            this.reportTitleTextBox.Margin = new Padding(0, 10, 0, 0);
            this.reportTitleTextBox.Name = "reportTitleTextBox";
            this.reportTitleTextBox.Size = new System.Drawing.Size(379, 58);
            this.reportTitleTextBox.TabIndex = 1;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(301, 13);
            this.browseButton.Margin = new Padding(3, 13, 3, 0);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.Text = "&Browse";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButtonClick);
            // 
            // importReportDialogButtonBar
            // 
            this.importReportDialogButtonBar.AcceptResult = DialogResult.OK;
            this.importReportDialogButtonBar.AutoSize = true;
            this.importReportDialogButtonBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.importReportDialogButtonBar.CancelResult = DialogResult.Cancel;
            this.importReportDialogButtonBar.CausesValidation = false;
            this.importReportDialogButtonBar.Dock = DockStyle.Bottom;
            this.importReportDialogButtonBar.FormDefaultButtons = true;
            this.importReportDialogButtonBar.Location = new System.Drawing.Point(10, 102);
            this.importReportDialogButtonBar.Margin = new Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 3519;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 3521;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 3520;
            this.importReportDialogButtonBar.MetadataIds.Add(helpButtonMetadata);
            this.importReportDialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
            this.importReportDialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
            this.importReportDialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.importReportDialogButtonBar.Name = "importReportDialogButtonBar";
            this.importReportDialogButtonBar.Padding = new Padding(0, 20, 5, 0);
            this.importReportDialogButtonBar.Size = new System.Drawing.Size(379, 43);
            this.importReportDialogButtonBar.TabIndex = 1;
            this.importReportDialogButtonBar.HelpButtonClick += new System.EventHandler(this.importReportDialogButtonBar_HelpButtonClick);
            this.importReportDialogButtonBar.AcceptButtonClick += new System.EventHandler(this.importReportDialogButtonBar_AcceptButtonClick);
            this.importReportDialogButtonBar.ConsolidateMetadataIds();
            // 
            // importDialogLayoutPanel
            // 
            this.importDialogLayoutPanel.ColumnCount = 2;
            this.importDialogLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.importDialogLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.importDialogLayoutPanel.Controls.Add(this.reportFileNameTextBox, 0, 0);
            this.importDialogLayoutPanel.Controls.Add(this.reportTitleTextBox, 0, 1);
            this.importDialogLayoutPanel.Controls.Add(this.browseButton, 1, 0);
            this.importDialogLayoutPanel.Dock = DockStyle.Fill;
            this.importDialogLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.importDialogLayoutPanel.Margin = new Padding(0, 0, 0, 15);
            this.importDialogLayoutPanel.Name = "importDialogLayoutPanel";
            this.importDialogLayoutPanel.RowCount = 2;
            this.importDialogLayoutPanel.RowStyles.Add(new RowStyle());
            this.importDialogLayoutPanel.RowStyles.Add(new RowStyle());
            this.importDialogLayoutPanel.Size = new System.Drawing.Size(379, 92);
            this.importDialogLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // ImportReportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 155);
            this.Controls.Add(this.importDialogLayoutPanel);
            this.Controls.Add(this.importReportDialogButtonBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.FormMetadataId = 3515;
            this.HelpContextId = 9001;
            reportFileNameMetadata.ComponentName = "BrariVanLabeledTextBox";
            reportFileNameMetadata.Id = 3516;
            reportFileNameMetadata.ThisComponent = this.reportFileNameTextBox;
            reportTitleMetadata.ComponentName = "BrariVanLabeledTextBox";
            reportTitleMetadata.Id = 3518;
            reportTitleMetadata.ThisComponent = this.reportTitleTextBox;
            browseButtonMetadata.ComponentName = "browseButton";
            browseButtonMetadata.Id = 3517;
            browseButtonMetadata.ThisComponent = this.browseButton;
            buttonBarMetadata.ComponentName = "DialogButtonBar";
            buttonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            buttonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            buttonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            buttonBarMetadata.ThisComponent = this.importReportDialogButtonBar;
            this.MetadataIds.Add(reportFileNameMetadata);
            this.MetadataIds.Add(reportTitleMetadata);
            this.MetadataIds.Add(browseButtonMetadata);
            this.MetadataIds.Add(buttonBarMetadata);
            this.Name = "ImportReportDialog";
            this.Padding = new Padding(10, 10, 5, 10);
            this.Text = "ImportReportDialog";
            this.importDialogLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
