using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class SecurityPolicyDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.policyNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.policyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.policyDescriptionTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.assignTechniciansButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.securityPolicyDialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.securityPolicyTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.policyBindingSource)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // policyNameTextBox
            // 
            this.policyNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.policyNameTextBox.Caption = "Policy Name:";
            this.policyNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.policyBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.policyNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.policyNameTextBox.FormKey = null;
            this.policyNameTextBox.HasPaddingForErrorIcon = true;
            this.policyNameTextBox.Location = new System.Drawing.Point(0, 0);
            this.policyNameTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.policyNameTextBox.Name = "policyNameTextBox";
            this.policyNameTextBox.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.policyNameTextBox.Size = new System.Drawing.Size(218, 40);
            this.policyNameTextBox.TabIndex = 0;
            // 
            // policyBindingSource
            // 
            this.policyBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.Policy);
            // 
            // policyDescriptionTextBox
            // 
            this.policyDescriptionTextBox.Caption = "Policy Description:";
            this.policyDescriptionTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.policyBindingSource, "Description", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.policyDescriptionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policyDescriptionTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.policyDescriptionTextBox.FormKey = null;
            this.policyDescriptionTextBox.HasPaddingForErrorIcon = true;
            this.policyDescriptionTextBox.Location = new System.Drawing.Point(231, 0);
            this.policyDescriptionTextBox.Margin = new System.Windows.Forms.Padding(11, 0, 0, 0);
            this.policyDescriptionTextBox.Name = "policyDescriptionTextBox";
            this.policyDescriptionTextBox.Size = new System.Drawing.Size(209, 40);
            this.policyDescriptionTextBox.TabIndex = 1;
            // 
            // assignTechniciansButton
            // 
            this.assignTechniciansButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.assignTechniciansButton.AutoSize = true;
            this.assignTechniciansButton.CausesValidation = false;
            this.assignTechniciansButton.Location = new System.Drawing.Point(3, 45);
            this.assignTechniciansButton.Margin = new System.Windows.Forms.Padding(3, 5, 0, 7);
            this.assignTechniciansButton.Name = "assignTechniciansButton";
            this.assignTechniciansButton.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.assignTechniciansButton.Size = new System.Drawing.Size(131, 25);
            this.assignTechniciansButton.TabIndex = 2;
            this.assignTechniciansButton.Text = "Assign &Technicians...";
            this.assignTechniciansButton.UseVisualStyleBackColor = true;
            this.assignTechniciansButton.Click += new System.EventHandler(this.assignTechniciansButton_Click);
            // 
            // securityPolicyDialogButtonBar
            // 
            this.securityPolicyDialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.securityPolicyDialogButtonBar.AutoSize = true;
            this.securityPolicyDialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.securityPolicyDialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.securityPolicyDialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.securityPolicyDialogButtonBar.FormDefaultButtons = true;
            this.securityPolicyDialogButtonBar.Location = new System.Drawing.Point(5, 441);
            this.securityPolicyDialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "helpButton";
            metadataLeaf1.Id = 988;
            metadataLeaf2.ComponentName = "cancelButton";
            metadataLeaf2.Id = 990;
            metadataLeaf3.ComponentName = "acceptButton";
            metadataLeaf3.Id = 989;
            this.securityPolicyDialogButtonBar.MetadataIds.Add(metadataLeaf1);
            this.securityPolicyDialogButtonBar.MetadataIds.Add(metadataLeaf2);
            this.securityPolicyDialogButtonBar.MetadataIds.Add(metadataLeaf3);
            this.securityPolicyDialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.securityPolicyDialogButtonBar.Name = "securityPolicyDialogButtonBar";
            this.securityPolicyDialogButtonBar.Padding = new System.Windows.Forms.Padding(3, 20, 5, 0);
            this.securityPolicyDialogButtonBar.Size = new System.Drawing.Size(440, 43);
            this.securityPolicyDialogButtonBar.TabIndex = 1;
            this.securityPolicyDialogButtonBar.HelpButtonClick += new System.EventHandler(this.securityPolicyDialogButtonBar_HelpButtonClick);
            this.securityPolicyDialogButtonBar.AcceptButtonClick += new System.EventHandler(this.securityPolicyDialogButtonBar_AcceptButtonClick);
            this.securityPolicyDialogButtonBar.CancelButtonClick += new System.EventHandler(this.securityPolicyDialogButtonBar_CancelButtonClick);
            this.securityPolicyDialogButtonBar.ConsolidateMetadataIds();
            // 
            // securityPolicyTableLayoutOrganizer
            // 
            this.securityPolicyTableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.policyNameTextBox, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.policyDescriptionTextBox, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.assignTechniciansButton, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(5, 9);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(440, 432);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // SecurityPolicyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 492);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.securityPolicyDialogButtonBar);
            this.FormMetadataId = 984;
            this.HelpContextId = 1044;
            metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf4.Id = 985;
            metadataLeaf4.ThisComponent = this.policyNameTextBox;
            metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf5.Id = 986;
            metadataLeaf5.ThisComponent = this.policyDescriptionTextBox;
            metadataLeaf6.ComponentName = "assignTechniciansButton";
            metadataLeaf6.Id = 987;
            metadataLeaf6.ThisComponent = this.assignTechniciansButton;
            metadataContainer1.ComponentName = "DialogButtonBar";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.ThisComponent = this.securityPolicyDialogButtonBar;
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataContainer1);
            this.MinimumSize = new System.Drawing.Size(400, 450);
            this.Name = "SecurityPolicyDialog";
            this.Padding = new System.Windows.Forms.Padding(5, 9, 3, 8);
            this.Text = "Define Security Policies";
            ((System.ComponentModel.ISupportInitialize)(this.policyBindingSource)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TableLayoutOrganizer securityPolicyTableLayoutOrganizer;
        private DialogButtonBar securityPolicyDialogButtonBar;
        private System.Windows.Forms.BindingSource policyBindingSource;
        private BrariVanButton assignTechniciansButton;
        private TableLayoutPanel tableLayoutPanel;
        private BrariVanLabeledTextBox policyDescriptionTextBox;
        private BrariVanLabeledTextBox policyNameTextBox;
    }
}
