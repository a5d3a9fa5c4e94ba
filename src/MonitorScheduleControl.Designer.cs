namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	partial class MonitorScheduleControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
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
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer3 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			this.scheduleGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.groupBoxTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.doNotCheckRadioButton = new BrariVan.Application.Framework.WinForms.BrariVanRadioButton();
			this.checkIntervalLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.checkDailyRadioButton = new BrariVan.Application.Framework.WinForms.BrariVanRadioButton();
			this.checkIntervalSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.checkDailyTimeEdit = new DevExpress.XtraEditors.TimeEdit();
			this.checkIntervalRadioButton = new BrariVan.Application.Framework.WinForms.BrariVanRadioButton();
			this.checkNowButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanResizableLabel();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.checkNowLabel = new System.Windows.Forms.Label();
			this.systemLogViewer = new SystemLogViewer();
			this.scheduleGroupBox.SuspendLayout();
			this.groupBoxTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkIntervalSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkDailyTimeEdit.Properties)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// scheduleGroupBox
			// 
			this.scheduleGroupBox.AutoSize = true;
			this.tableLayoutPanel.SetColumnSpan(this.scheduleGroupBox, 2);
			this.scheduleGroupBox.Controls.Add(this.groupBoxTableLayoutPanel);
			this.scheduleGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scheduleGroupBox.Location = new System.Drawing.Point(0, 0);
			this.scheduleGroupBox.Margin = new System.Windows.Forms.Padding(0);
			this.scheduleGroupBox.Name = "scheduleGroupBox";
			this.scheduleGroupBox.Size = new System.Drawing.Size(520, 140);
			this.scheduleGroupBox.TabIndex = 0;
			this.scheduleGroupBox.TabStop = false;
			this.scheduleGroupBox.Text = "Check Schedule";
			// 
			// groupBoxTableLayoutPanel
			// 
			this.groupBoxTableLayoutPanel.AutoSize = true;
			this.groupBoxTableLayoutPanel.ColumnCount = 2;
			this.groupBoxTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.groupBoxTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.groupBoxTableLayoutPanel.Controls.Add(this.doNotCheckRadioButton, 0, 0);
			this.groupBoxTableLayoutPanel.Controls.Add(this.checkIntervalLabel, 1, 4);
			this.groupBoxTableLayoutPanel.Controls.Add(this.checkDailyRadioButton, 0, 1);
			this.groupBoxTableLayoutPanel.Controls.Add(this.checkIntervalSpinEdit, 0, 4);
			this.groupBoxTableLayoutPanel.Controls.Add(this.checkDailyTimeEdit, 0, 2);
			this.groupBoxTableLayoutPanel.Controls.Add(this.checkIntervalRadioButton, 0, 3);
			this.groupBoxTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxTableLayoutPanel.Location = new System.Drawing.Point(3, 16);
			this.groupBoxTableLayoutPanel.Name = "groupBoxTableLayoutPanel";
			this.groupBoxTableLayoutPanel.RowCount = 5;
			this.groupBoxTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.groupBoxTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.groupBoxTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.groupBoxTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.groupBoxTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.groupBoxTableLayoutPanel.Size = new System.Drawing.Size(514, 121);
			this.groupBoxTableLayoutPanel.TabIndex = 6;
			// 
			// doNotCheckRadioButton
			// 
			this.doNotCheckRadioButton.AutoSize = true;
			this.groupBoxTableLayoutPanel.SetColumnSpan(this.doNotCheckRadioButton, 2);
			this.doNotCheckRadioButton.Location = new System.Drawing.Point(3, 3);
			this.doNotCheckRadioButton.Name = "doNotCheckRadioButton";
			this.doNotCheckRadioButton.Size = new System.Drawing.Size(154, 17);
			this.doNotCheckRadioButton.TabIndex = 0;
			this.doNotCheckRadioButton.TabStop = true;
			this.doNotCheckRadioButton.Text = "Do not automatically check";
			this.doNotCheckRadioButton.UseVisualStyleBackColor = true;
			// 
			// checkIntervalLabel
			// 
			this.checkIntervalLabel.AutoSize = true;
			this.checkIntervalLabel.IsRequired = false;
			this.checkIntervalLabel.Location = new System.Drawing.Point(117, 100);
			this.checkIntervalLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.checkIntervalLabel.Name = "checkIntervalLabel";
			this.checkIntervalLabel.Size = new System.Drawing.Size(44, 13);
			this.checkIntervalLabel.TabIndex = 5;
			this.checkIntervalLabel.Text = "Minutes";
			// 
			// checkDailyRadioButton
			// 
			this.checkDailyRadioButton.AutoSize = true;
			this.groupBoxTableLayoutPanel.SetColumnSpan(this.checkDailyRadioButton, 2);
			this.checkDailyRadioButton.Location = new System.Drawing.Point(3, 26);
			this.checkDailyRadioButton.Name = "checkDailyRadioButton";
			this.checkDailyRadioButton.Size = new System.Drawing.Size(208, 17);
			this.checkDailyRadioButton.TabIndex = 1;
			this.checkDailyRadioButton.TabStop = true;
			this.checkDailyRadioButton.Text = "Run the check once a day at this time:";
			this.checkDailyRadioButton.UseVisualStyleBackColor = true;
			// 
			// checkIntervalSpinEdit
			// 
			this.checkIntervalSpinEdit.EditValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.checkIntervalSpinEdit.Location = new System.Drawing.Point(20, 98);
			this.checkIntervalSpinEdit.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
			this.checkIntervalSpinEdit.Name = "checkIntervalSpinEdit";
			this.checkIntervalSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.checkIntervalSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.checkIntervalSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.checkIntervalSpinEdit.Properties.IsFloatValue = false;
			this.checkIntervalSpinEdit.Properties.Mask.EditMask = "N00";
			this.checkIntervalSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.checkIntervalSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
			this.checkIntervalSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.checkIntervalSpinEdit.Size = new System.Drawing.Size(91, 20);
			this.checkIntervalSpinEdit.TabIndex = 3;
			// 
			// checkDailyTimeEdit
			// 
			this.checkDailyTimeEdit.EditValue = new System.DateTime(2009, 7, 14, 0, 0, 0, 0);
			this.checkDailyTimeEdit.Location = new System.Drawing.Point(20, 49);
			this.checkDailyTimeEdit.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
			this.checkDailyTimeEdit.Name = "checkDailyTimeEdit";
			this.checkDailyTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.checkDailyTimeEdit.Properties.Mask.EditMask = "t";
			this.checkDailyTimeEdit.Size = new System.Drawing.Size(91, 20);
			this.checkDailyTimeEdit.TabIndex = 4;
			// 
			// checkIntervalRadioButton
			// 
			this.checkIntervalRadioButton.AutoSize = true;
			this.groupBoxTableLayoutPanel.SetColumnSpan(this.checkIntervalRadioButton, 2);
			this.checkIntervalRadioButton.Location = new System.Drawing.Point(3, 75);
			this.checkIntervalRadioButton.Name = "checkIntervalRadioButton";
			this.checkIntervalRadioButton.Size = new System.Drawing.Size(215, 17);
			this.checkIntervalRadioButton.TabIndex = 2;
			this.checkIntervalRadioButton.TabStop = true;
			this.checkIntervalRadioButton.Text = "Run the check based on this frequency:";
			this.checkIntervalRadioButton.UseVisualStyleBackColor = true;
			// 
			// checkNowButton
			// 
			this.checkNowButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkNowButton.AutoSize = true;
			this.checkNowButton.Location = new System.Drawing.Point(0, 150);
			this.checkNowButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
			this.checkNowButton.Name = "checkNowButton";
			this.checkNowButton.Size = new System.Drawing.Size(80, 23);
			this.checkNowButton.TabIndex = 0;
			this.checkNowButton.Text = "Check Now";
			this.checkNowButton.UseVisualStyleBackColor = true;
			this.checkNowButton.Click += new System.EventHandler(this.checkNowButton_Click);
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
			this.descriptionLabel.Size = new System.Drawing.Size(520, 23);
			this.descriptionLabel.TabIndex = 1;
			this.descriptionLabel.Text = "Description of the monitor schedule goes here...";
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.Controls.Add(this.scheduleGroupBox, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.checkNowButton, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.systemLogViewer, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.checkNowLabel, 1, 1);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 23);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(520, 513);
			this.tableLayoutPanel.TabIndex = 8;
			// 
			// checkNowLabel
			// 
			this.checkNowLabel.AutoSize = true;
			this.checkNowLabel.Location = new System.Drawing.Point(90, 155);
			this.checkNowLabel.Margin = new System.Windows.Forms.Padding(10, 15, 3, 10);
			this.checkNowLabel.Name = "checkNowLabel";
			this.checkNowLabel.Size = new System.Drawing.Size(70, 13);
			this.checkNowLabel.TabIndex = 8;
			this.checkNowLabel.Text = "Last Run: {0}";
			// 
			// systemLogViewer
			// 
			this.tableLayoutPanel.SetColumnSpan(this.systemLogViewer, 2);
			this.systemLogViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.systemLogViewer.GridRefreshIntervalMinutes = 5;
			this.systemLogViewer.Location = new System.Drawing.Point(0, 183);
			this.systemLogViewer.Margin = new System.Windows.Forms.Padding(0);
			metadataContainer1.ComponentName = "systemLogGrid";
			metadataContainer2.ComponentName = "internalMenuStrip";
			metadataLinkableContainer1.ComponentName = null;
			metadataLinkableContainer1.Id = -1;
			metadataLinkableContainer1.ThisComponent = null;
			metadataContainer2.MetadataIds.Add(metadataLinkableContainer1);
			metadataContainer2.ThisComponent = null;
			metadataContainer1.MetadataIds.Add(metadataContainer2);
			metadataContainer1.ThisComponent = null;
			metadataLeaf1.ComponentName = "purgeSystemLogButton";
			metadataLeaf1.Id = 5967;
			metadataLeaf1.ThisComponent = null;
			metadataLeaf2.ComponentName = "detailsButton";
			metadataLeaf2.Id = -1;
			metadataLeaf2.ThisComponent = null;
			metadataLeaf3.ComponentName = "refreshButton";
			metadataLeaf3.Id = 6865;
			metadataLeaf3.ThisComponent = null;
			metadataLeaf4.ComponentName = "systemLogGridLabel";
			metadataLeaf4.Id = -1;
			metadataLeaf4.ThisComponent = null;
			this.systemLogViewer.MetadataIds.Add(metadataContainer1);
			this.systemLogViewer.MetadataIds.Add(metadataLeaf1);
			this.systemLogViewer.MetadataIds.Add(metadataLeaf2);
			this.systemLogViewer.MetadataIds.Add(metadataLeaf3);
			this.systemLogViewer.MetadataIds.Add(metadataLeaf4);
			this.systemLogViewer.Name = "systemLogViewer";
			this.systemLogViewer.Size = new System.Drawing.Size(520, 330);
			this.systemLogViewer.SystemLogContext = default(BrariVan.Core.BOM.SystemLog.Context);
			this.systemLogViewer.TabIndex = 7;
			this.systemLogViewer.Refreshed += new System.EventHandler<System.EventArgs>(this.systemLogViewer_Refreshed);
			this.systemLogViewer.ConsolidateMetadataIds();
			// 
			// MonitorScheduleControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Controls.Add(this.descriptionLabel);
			metadataLeaf5.ComponentName = "scheduleGroupBox";
			metadataLeaf5.Id = -1;
			metadataLeaf5.ThisComponent = this.scheduleGroupBox;
			metadataLeaf6.ComponentName = "doNotCheckRadioButton";
			metadataLeaf6.Id = -1;
			metadataLeaf6.ThisComponent = this.doNotCheckRadioButton;
			metadataLeaf7.ComponentName = "checkIntervalLabel";
			metadataLeaf7.Id = -1;
			metadataLeaf7.ThisComponent = this.checkIntervalLabel;
			metadataLeaf8.ComponentName = "checkDailyRadioButton";
			metadataLeaf8.Id = -1;
			metadataLeaf8.ThisComponent = this.checkDailyRadioButton;
			metadataLeaf9.ComponentName = "checkIntervalRadioButton";
			metadataLeaf9.Id = -1;
			metadataLeaf9.ThisComponent = this.checkIntervalRadioButton;
			metadataLeaf10.ComponentName = "checkNowButton";
			metadataLeaf10.Id = -1;
			metadataLeaf10.ThisComponent = this.checkNowButton;
			metadataContainer3.ComponentName = "SystemLogViewer";
			metadataContainer3.MetadataIds.Add(metadataContainer1);
			metadataContainer3.MetadataIds.Add(metadataLeaf1);
			metadataContainer3.MetadataIds.Add(metadataLeaf2);
			metadataContainer3.MetadataIds.Add(metadataLeaf3);
			metadataContainer3.MetadataIds.Add(metadataLeaf4);
			metadataContainer3.ThisComponent = this.systemLogViewer;
			metadataLeaf11.ComponentName = "descriptionLabel";
			metadataLeaf11.Id = -1;
			metadataLeaf11.ThisComponent = this.descriptionLabel;
			this.MetadataIds.Add(metadataLeaf5);
			this.MetadataIds.Add(metadataLeaf6);
			this.MetadataIds.Add(metadataLeaf7);
			this.MetadataIds.Add(metadataLeaf8);
			this.MetadataIds.Add(metadataLeaf9);
			this.MetadataIds.Add(metadataLeaf10);
			this.MetadataIds.Add(metadataContainer3);
			this.MetadataIds.Add(metadataLeaf11);
			this.Name = "MonitorScheduleControl";
			this.Size = new System.Drawing.Size(520, 536);
			this.ConsolidateMetadataIds();
			this.scheduleGroupBox.ResumeLayout(false);
			this.scheduleGroupBox.PerformLayout();
			this.groupBoxTableLayoutPanel.ResumeLayout(false);
			this.groupBoxTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkIntervalSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkDailyTimeEdit.Properties)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private BrariVan.Application.Framework.WinForms.BrariVanGroupBox scheduleGroupBox;
		private BrariVan.Application.Framework.WinForms.BrariVanRadioButton checkIntervalRadioButton;
		private BrariVan.Application.Framework.WinForms.BrariVanRadioButton checkDailyRadioButton;
		private BrariVan.Application.Framework.WinForms.BrariVanRadioButton doNotCheckRadioButton;
		private BrariVan.Application.Framework.WinForms.BrariVanLabel checkIntervalLabel;
		private DevExpress.XtraEditors.TimeEdit checkDailyTimeEdit;
		private DevExpress.XtraEditors.SpinEdit checkIntervalSpinEdit;
		private BrariVan.Application.Framework.WinForms.BrariVanResizableLabel descriptionLabel;
		private BrariVan.Application.Framework.WinForms.BrariVanButton checkNowButton;
		private SystemLogViewer systemLogViewer;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Label checkNowLabel;
		private System.Windows.Forms.TableLayoutPanel groupBoxTableLayoutPanel;
	}
}
