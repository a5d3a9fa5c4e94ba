namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class CheckUpdatesConfigurationPanel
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

        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckUpdatesConfigurationPanel));
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._lastRunBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._workOrderCreationBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.checkUpdatesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._nextRunBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.enabledCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this._daysBrariVanNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
            this._checkNowBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this._technicianInfoBrariVanComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this._daysBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._infoCheckUpdateBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.baseCheckUpdatesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.frequencyTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.checkUpdatesBindingSource)).BeginInit();
            this.baseCheckUpdatesTableLayoutPanel.SuspendLayout();
            this.frequencyTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lastRunBrariVanLabel
            // 
            this._lastRunBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lastRunBrariVanLabel.AutoSize = true;
            this.frequencyTableLayoutPanel.SetColumnSpan(this._lastRunBrariVanLabel, 2);
            this._lastRunBrariVanLabel.Location = new System.Drawing.Point(0, 180);
            this._lastRunBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._lastRunBrariVanLabel.Name = "_lastRunBrariVanLabel";
            this._lastRunBrariVanLabel.Size = new System.Drawing.Size(383, 13);
            this._lastRunBrariVanLabel.TabIndex = 7;
            this._lastRunBrariVanLabel.Text = "last run";
            // 
            // _workOrderCreationBrariVanCheckBox
            // 
            this._workOrderCreationBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._workOrderCreationBrariVanCheckBox.AutoSize = true;
            this.frequencyTableLayoutPanel.SetColumnSpan(this._workOrderCreationBrariVanCheckBox, 2);
            this._workOrderCreationBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.checkUpdatesBindingSource, "CreateWO", true));
            this._workOrderCreationBrariVanCheckBox.Location = new System.Drawing.Point(30, 120);
            this._workOrderCreationBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._workOrderCreationBrariVanCheckBox.Name = "_workOrderCreationBrariVanCheckBox";
            this._workOrderCreationBrariVanCheckBox.Size = new System.Drawing.Size(353, 17);
            this._workOrderCreationBrariVanCheckBox.TabIndex = 11;
            this._workOrderCreationBrariVanCheckBox.Text = "Create Work Order when updates are available";
            this._workOrderCreationBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // checkUpdatesBindingSource
            // 
            this.checkUpdatesBindingSource.DataSource = typeof(BrariVan.Business.Administration.CheckUpdatesConfiguration);
            // 
            // _nextRunBrariVanLabel
            // 
            this._nextRunBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._nextRunBrariVanLabel.AutoSize = true;
            this.frequencyTableLayoutPanel.SetColumnSpan(this._nextRunBrariVanLabel, 2);
            this._nextRunBrariVanLabel.Location = new System.Drawing.Point(0, 203);
            this._nextRunBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._nextRunBrariVanLabel.Name = "_nextRunBrariVanLabel";
            this._nextRunBrariVanLabel.Size = new System.Drawing.Size(383, 13);
            this._nextRunBrariVanLabel.TabIndex = 8;
            this._nextRunBrariVanLabel.Text = "next run";
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.enabledCheckBox.AutoSize = true;
            this.frequencyTableLayoutPanel.SetColumnSpan(this.enabledCheckBox, 2);
            this.enabledCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.checkUpdatesBindingSource, "EnableUpdate", true));
            this.enabledCheckBox.Location = new System.Drawing.Point(0, 10);
            this.enabledCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.Size = new System.Drawing.Size(383, 17);
            this.enabledCheckBox.TabIndex = 2;
            this.enabledCheckBox.Text = "Enabled";
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // _daysBrariVanNumericUpDown
            // 
            this._daysBrariVanNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._daysBrariVanNumericUpDown.AutoSize = true;
            this._daysBrariVanNumericUpDown.Caption = "Check for updates every";
            this._daysBrariVanNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.checkUpdatesBindingSource, "Interval", true));
            this._daysBrariVanNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._daysBrariVanNumericUpDown.FormKey = null;
            this._daysBrariVanNumericUpDown.HasPaddingForErrorIcon = true;
            this._daysBrariVanNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._daysBrariVanNumericUpDown.Location = new System.Drawing.Point(30, 29);
            this._daysBrariVanNumericUpDown.Margin = new System.Windows.Forms.Padding(30, 2, 0, 0);
            this._daysBrariVanNumericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this._daysBrariVanNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._daysBrariVanNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
            this._daysBrariVanNumericUpDown.Name = "_daysBrariVanNumericUpDown";
            this._daysBrariVanNumericUpDown.Size = new System.Drawing.Size(238, 35);
            this._daysBrariVanNumericUpDown.TabIndex = 9;
            this._daysBrariVanNumericUpDown.Text = "1";
            this._daysBrariVanNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // _checkNowBrariVanButton
            // 
            this._checkNowBrariVanButton.Location = new System.Drawing.Point(2, 147);
            this._checkNowBrariVanButton.Margin = new System.Windows.Forms.Padding(2, 10, 0, 0);
            this._checkNowBrariVanButton.Name = "_checkNowBrariVanButton";
            this._checkNowBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._checkNowBrariVanButton.TabIndex = 6;
            this._checkNowBrariVanButton.Text = "Check Now";
            this._checkNowBrariVanButton.UseVisualStyleBackColor = true;
            this._checkNowBrariVanButton.Visible = false;
            this._checkNowBrariVanButton.Click += new System.EventHandler(this.checkNowBrariVanButton_Click);
            // 
            // _technicianInfoBrariVanComboBox
            // 
            this._technicianInfoBrariVanComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._technicianInfoBrariVanComboBox.Caption = "Technician to notify if updates are available";
            this._technicianInfoBrariVanComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.checkUpdatesBindingSource, "Notify", true));
            this._technicianInfoBrariVanComboBox.DataSource = null;
            this._technicianInfoBrariVanComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._technicianInfoBrariVanComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._technicianInfoBrariVanComboBox.FormKey = null;
            this._technicianInfoBrariVanComboBox.HasPaddingForErrorIcon = true;
            this._technicianInfoBrariVanComboBox.Location = new System.Drawing.Point(30, 74);
            this._technicianInfoBrariVanComboBox.Margin = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._technicianInfoBrariVanComboBox.Name = "_technicianInfoBrariVanComboBox";
            this._technicianInfoBrariVanComboBox.Size = new System.Drawing.Size(238, 36);
            this._technicianInfoBrariVanComboBox.TabIndex = 10;
            // 
            // _daysBrariVanLabel
            // 
            this._daysBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._daysBrariVanLabel.AutoSize = true;
            this._daysBrariVanLabel.Location = new System.Drawing.Point(270, 51);
            this._daysBrariVanLabel.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this._daysBrariVanLabel.Name = "_daysBrariVanLabel";
            this._daysBrariVanLabel.Size = new System.Drawing.Size(39, 13);
            this._daysBrariVanLabel.TabIndex = 12;
            this._daysBrariVanLabel.Text = "Day(s)";
            // 
            // _infoCheckUpdateBrariVanLabel
            // 
            this._infoCheckUpdateBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._infoCheckUpdateBrariVanLabel.AutoSize = true;
            this._infoCheckUpdateBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._infoCheckUpdateBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._infoCheckUpdateBrariVanLabel.Name = "_infoCheckUpdateBrariVanLabel";
            this._infoCheckUpdateBrariVanLabel.Size = new System.Drawing.Size(383, 39);
            this._infoCheckUpdateBrariVanLabel.TabIndex = 0;
            this._infoCheckUpdateBrariVanLabel.Text = resources.GetString("_infoCheckUpdateBrariVanLabel.Text");
            // 
            // baseCheckUpdatesTableLayoutPanel
            // 
            this.baseCheckUpdatesTableLayoutPanel.ColumnCount = 1;
            this.baseCheckUpdatesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseCheckUpdatesTableLayoutPanel.Controls.Add(this.frequencyTableLayoutPanel, 0, 1);
            this.baseCheckUpdatesTableLayoutPanel.Controls.Add(this._infoCheckUpdateBrariVanLabel, 0, 0);
            this.baseCheckUpdatesTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseCheckUpdatesTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseCheckUpdatesTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseCheckUpdatesTableLayoutPanel.Name = "baseCheckUpdatesTableLayoutPanel";
            this.baseCheckUpdatesTableLayoutPanel.RowCount = 2;
            this.baseCheckUpdatesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseCheckUpdatesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseCheckUpdatesTableLayoutPanel.Size = new System.Drawing.Size(383, 281);
            this.baseCheckUpdatesTableLayoutPanel.TabIndex = 0;
            // 
            // frequencyTableLayoutPanel
            // 
            this.frequencyTableLayoutPanel.ColumnCount = 2;
            this.frequencyTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.frequencyTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.frequencyTableLayoutPanel.Controls.Add(this._lastRunBrariVanLabel, 0, 5);
            this.frequencyTableLayoutPanel.Controls.Add(this._workOrderCreationBrariVanCheckBox, 0, 3);
            this.frequencyTableLayoutPanel.Controls.Add(this._nextRunBrariVanLabel, 0, 6);
            this.frequencyTableLayoutPanel.Controls.Add(this.enabledCheckBox, 0, 0);
            this.frequencyTableLayoutPanel.Controls.Add(this._daysBrariVanNumericUpDown, 0, 1);
            this.frequencyTableLayoutPanel.Controls.Add(this._checkNowBrariVanButton, 0, 4);
            this.frequencyTableLayoutPanel.Controls.Add(this._technicianInfoBrariVanComboBox, 0, 2);
            this.frequencyTableLayoutPanel.Controls.Add(this._daysBrariVanLabel, 1, 1);
            this.frequencyTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frequencyTableLayoutPanel.Location = new System.Drawing.Point(0, 39);
            this.frequencyTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.frequencyTableLayoutPanel.Name = "frequencyTableLayoutPanel";
            this.frequencyTableLayoutPanel.RowCount = 7;
            this.frequencyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.frequencyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.frequencyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.frequencyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.frequencyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.frequencyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.frequencyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.frequencyTableLayoutPanel.Size = new System.Drawing.Size(383, 242);
            this.frequencyTableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer
            // 
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // CheckUpdatesConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.baseCheckUpdatesTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "_lastRunBrariVanLabel";
            metadataLeaf1.Id = -1;
            metadataLeaf1.ThisComponent = this._lastRunBrariVanLabel;
            metadataLeaf2.ComponentName = "_workOrderCreationBrariVanCheckBox";
            metadataLeaf2.Id = 2106;
            metadataLeaf2.ThisComponent = this._workOrderCreationBrariVanCheckBox;
            metadataLeaf3.ComponentName = "_nextRunBrariVanLabel";
            metadataLeaf3.Id = -1;
            metadataLeaf3.ThisComponent = this._nextRunBrariVanLabel;
            metadataLeaf4.ComponentName = "enabledCheckBox";
            metadataLeaf4.Id = 2095;
            metadataLeaf4.ThisComponent = this.enabledCheckBox;
            metadataLeaf5.ComponentName = "BrariVanLabeledNumericUpDown";
            metadataLeaf5.Id = 2097;
            metadataLeaf5.ThisComponent = this._daysBrariVanNumericUpDown;
            metadataLeaf6.ComponentName = "_checkNowBrariVanButton";
            metadataLeaf6.Id = 2099;
            metadataLeaf6.ThisComponent = this._checkNowBrariVanButton;
            metadataLeaf7.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf7.Id = 2103;
            metadataLeaf7.ThisComponent = this._technicianInfoBrariVanComboBox;
            metadataLeaf8.ComponentName = "_daysBrariVanLabel";
            metadataLeaf8.Id = 2098;
            metadataLeaf8.ThisComponent = this._daysBrariVanLabel;
            metadataLeaf9.ComponentName = "_infoCheckUpdateBrariVanLabel";
            metadataLeaf9.Id = 2093;
            metadataLeaf9.ThisComponent = this._infoCheckUpdateBrariVanLabel;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.Name = "CheckUpdatesConfigurationPanel";
            this.Size = new System.Drawing.Size(383, 281);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.checkUpdatesBindingSource)).EndInit();
            this.baseCheckUpdatesTableLayoutPanel.ResumeLayout(false);
            this.baseCheckUpdatesTableLayoutPanel.PerformLayout();
            this.frequencyTableLayoutPanel.ResumeLayout(false);
            this.frequencyTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BrariVan.Application.Framework.WinForms.BrariVanLabel _infoCheckUpdateBrariVanLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox _technicianInfoBrariVanComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox _workOrderCreationBrariVanCheckBox;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer;
        private System.Windows.Forms.BindingSource checkUpdatesBindingSource;
        private System.Windows.Forms.TableLayoutPanel baseCheckUpdatesTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel frequencyTableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanButton _checkNowBrariVanButton;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel _lastRunBrariVanLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel _nextRunBrariVanLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox enabledCheckBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown _daysBrariVanNumericUpDown;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel _daysBrariVanLabel;

    }
}
