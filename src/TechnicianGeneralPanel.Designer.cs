namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    partial class TechnicianGeneralPanel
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf accountInfoGroupBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf commentsMemoMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf accountInfoLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf licenseTypeComboBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf passwordTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf hourlyRateTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf userNameTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf contactInfoGroupBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf nameLabeledTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf departmentComboBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf titleLabeledTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf phoneTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf extentionLabeledTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf departmentNumberComboBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf accountStatusGroupBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf accountLockedPictureBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf accountInUseLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf accountLockedCheckBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf authenticationCheckBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf loginNameTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf brariVanLinkLabel1Metadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.accountInfoGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.commentsMemo = new BrariVan.Application.Framework.WinForms.BrariVanLabeledMemo();
            this.technicianBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.accountInfoLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.licenseTypeComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.passwordTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.hourlyRateTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.userNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.contactInfoGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.nameLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.departmentComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.titleLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.phoneTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.phoneContactBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.extentionLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.departmentNumberComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.accountStatusGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.accountLockedPictureBox = new BrariVan.Application.Framework.WinForms.BrariVanPictureBox();
            this.accountInUseLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.accountLockedCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.authenticationCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.loginNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledButtonTextBox();
            this.departmentInfoCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.departmentNumberInfoCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.rightMarginPanel = new System.Windows.Forms.Panel();
            this.brariVanLinkLabel1 = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
            this.accountInfoGroupBox.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.technicianBindingSource)).BeginInit();
            this.contactInfoGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phoneContactBindingSource)).BeginInit();
            this.accountStatusGroupBox.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accountLockedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentInfoCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentNumberInfoCollectionBindingSource)).BeginInit();
            this.rightMarginPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // accountInfoGroupBox
            // 
            this.accountInfoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.accountInfoGroupBox.Controls.Add(this.tableLayoutPanel3);
            this.accountInfoGroupBox.Location = new System.Drawing.Point(0, 175);
            this.accountInfoGroupBox.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.accountInfoGroupBox.Name = "accountInfoGroupBox";
            this.accountInfoGroupBox.Padding = new System.Windows.Forms.Padding(12, 6, 6, 10);
            this.accountInfoGroupBox.Size = new System.Drawing.Size(523, 403);
            this.accountInfoGroupBox.TabIndex = 1;
            this.accountInfoGroupBox.TabStop = false;
            this.accountInfoGroupBox.Text = "Account Information";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.commentsMemo, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.accountInfoLabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.authenticationCheckBox, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.loginNameTextBox, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.licenseTypeComboBox, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.passwordTextBox, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.hourlyRateTextBox, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.userNameTextBox, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.brariVanLinkLabel1, 0, 4);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(12, 19);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.tableLayoutPanel3.RowCount = 7;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(505, 352);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // authenticationCheckBox
            // 
            this.authenticationCheckBox.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.authenticationCheckBox, 2);
            this.authenticationCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.technicianBindingSource, "AuthorizationType", true));
            this.authenticationCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.authenticationCheckBox.Location = new System.Drawing.Point(0, 83);
            this.authenticationCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.authenticationCheckBox.Name = "authenticationCheckBox";
            this.authenticationCheckBox.Size = new System.Drawing.Size(436, 17);
            this.authenticationCheckBox.TabIndex = 3;
            this.authenticationCheckBox.Text = "User can login using Windows authentication using the following account:";
            this.authenticationCheckBox.UseVisualStyleBackColor = true;
            this.authenticationCheckBox.CheckedChanged += new System.EventHandler(this.authenticationCheckBox_CheckedChanged);
            // 
            // loginNameTextBox
            // 
            this.loginNameTextBox.Caption = "Login Name:";
            this.tableLayoutPanel3.SetColumnSpan(this.loginNameTextBox, 2);
            this.loginNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.technicianBindingSource, "DomainUser", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.loginNameTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.loginNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.loginNameTextBox.FormKey = null;
            this.loginNameTextBox.HasPaddingForErrorIcon = true;
            this.loginNameTextBox.Location = new System.Drawing.Point(18, 110);
            this.loginNameTextBox.Margin = new System.Windows.Forms.Padding(18, 2, 5, 0);
            this.loginNameTextBox.Name = "loginNameTextBox";
            this.loginNameTextBox.Size = new System.Drawing.Size(418, 35);
            this.loginNameTextBox.TabIndex = 4;
            this.loginNameTextBox.ButtonClick += new System.EventHandler(this.loginNameTextBox_ButtonClick);
            // 
            // commentsMemo
            // 
            this.commentsMemo.AcceptsReturn = true;
            this.commentsMemo.AutoSize = true;
            this.commentsMemo.Caption = "Comments:";
            this.tableLayoutPanel3.SetColumnSpan(this.commentsMemo, 2);
            this.commentsMemo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.technicianBindingSource, "Comments", true));
            this.commentsMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commentsMemo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.commentsMemo.FormKey = null;
            this.commentsMemo.HasPaddingForErrorIcon = true;
            this.commentsMemo.Location = new System.Drawing.Point(0, 300);
            this.commentsMemo.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.commentsMemo.Name = "commentsMemo";
            this.commentsMemo.Padding = new System.Windows.Forms.Padding(0, 0, 1, 2);
            this.commentsMemo.Size = new System.Drawing.Size(499, 152);
            this.commentsMemo.TabIndex = 9;
            // 
            // technicianBindingSource
            // 
            this.technicianBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.Technician);
            // 
            // accountInfoLabel
            // 
            this.accountInfoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.accountInfoLabel.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.accountInfoLabel, 2);
            this.accountInfoLabel.IsRequired = false;
            this.accountInfoLabel.Location = new System.Drawing.Point(0, 0);
            this.accountInfoLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.accountInfoLabel.Name = "accountInfoLabel";
            this.accountInfoLabel.Size = new System.Drawing.Size(494, 26);
            this.accountInfoLabel.TabIndex = 0;
            this.accountInfoLabel.Text = "If this technician does not need to log into the BrariVan! application, the user name should be left blank to  minimize the number of licenses in use.";
            // 
            // licenseTypeComboBox
            // 
            this.licenseTypeComboBox.Caption = "License Type:";
            this.licenseTypeComboBox.CausesDirty = false;
            this.licenseTypeComboBox.DataSource = null;
            this.licenseTypeComboBox.DisplayMember = "LocalizedName";
            this.licenseTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseTypeComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.licenseTypeComboBox.FormKey = null;
            this.licenseTypeComboBox.HasPaddingForErrorIcon = true;
            this.licenseTypeComboBox.Location = new System.Drawing.Point(259, 173);
            this.licenseTypeComboBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.licenseTypeComboBox.MaximumSize = new System.Drawing.Size(1000, 35);
            this.licenseTypeComboBox.MinimumSize = new System.Drawing.Size(35, 35);
            this.licenseTypeComboBox.Name = "licenseTypeComboBox";
            this.licenseTypeComboBox.Size = new System.Drawing.Size(240, 35);
            this.licenseTypeComboBox.TabIndex = 8;
            this.licenseTypeComboBox.ValueMember = "Value";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Caption = "Password:";
            this.passwordTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.technicianBindingSource, "Password", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.passwordTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.passwordTextBox.FormKey = null;
            this.passwordTextBox.HasPaddingForErrorIcon = true;
            this.passwordTextBox.Location = new System.Drawing.Point(259, 36);
            this.passwordTextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(240, 35);
            this.passwordTextBox.TabIndex = 2;
            // 
            // hourlyRateTextBox
            // 
            this.hourlyRateTextBox.Caption = "Hourly Rate:";
            this.hourlyRateTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.technicianBindingSource, "Rate", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.hourlyRateTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hourlyRateTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.hourlyRateTextBox.FormKey = null;
            this.hourlyRateTextBox.HasPaddingForErrorIcon = true;
            this.hourlyRateTextBox.Location = new System.Drawing.Point(0, 173);
            this.hourlyRateTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.hourlyRateTextBox.Name = "hourlyRateTextBox";
            this.hourlyRateTextBox.Size = new System.Drawing.Size(249, 36);
            this.hourlyRateTextBox.TabIndex = 7;
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Caption = "User Name:";
            this.userNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.technicianBindingSource, "Login", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, ""));
            this.userNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userNameTextBox.FormKey = null;
            this.userNameTextBox.HasPaddingForErrorIcon = true;
            this.userNameTextBox.Location = new System.Drawing.Point(0, 36);
            this.userNameTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(249, 35);
            this.userNameTextBox.TabIndex = 1;
            // 
            // contactInfoGroupBox
            // 
            this.contactInfoGroupBox.Controls.Add(this.tableLayoutPanel1);
            this.contactInfoGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.contactInfoGroupBox.Location = new System.Drawing.Point(0, 0);
            this.contactInfoGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.contactInfoGroupBox.Name = "contactInfoGroupBox";
            this.contactInfoGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.contactInfoGroupBox.Size = new System.Drawing.Size(523, 160);
            this.contactInfoGroupBox.TabIndex = 0;
            this.contactInfoGroupBox.TabStop = false;
            this.contactInfoGroupBox.Text = "Contact Information";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.nameLabeledTextBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.departmentComboBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.titleLabeledTextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.phoneTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.extentionLabeledTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.departmentNumberComboBox, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(508, 137);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // nameLabeledTextBox
            // 
            this.nameLabeledTextBox.AutoSize = true;
            this.nameLabeledTextBox.Caption = "Name:";
            this.nameLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.technicianBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.nameLabeledTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.nameLabeledTextBox.FormKey = null;
            this.nameLabeledTextBox.HasPaddingForErrorIcon = true;
            this.nameLabeledTextBox.Location = new System.Drawing.Point(0, 0);
            this.nameLabeledTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.nameLabeledTextBox.Name = "nameLabeledTextBox";
            this.nameLabeledTextBox.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.nameLabeledTextBox.Size = new System.Drawing.Size(254, 35);
            this.nameLabeledTextBox.TabIndex = 0;
            // 
            // departmentComboBox
            // 
            this.departmentComboBox.AutoSize = true;
            this.departmentComboBox.Caption = "Department";
            this.departmentComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.technicianBindingSource, "Department", true));
            this.departmentComboBox.DataSource = null;
            this.departmentComboBox.DisplayMember = "Name";
            this.departmentComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.departmentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.departmentComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.departmentComboBox.FormKey = null;
            this.departmentComboBox.HasPaddingForErrorIcon = true;
            this.departmentComboBox.IsHyperLink = true;
            this.departmentComboBox.Location = new System.Drawing.Point(0, 90);
            this.departmentComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.departmentComboBox.Name = "departmentComboBox";
            this.departmentComboBox.Size = new System.Drawing.Size(254, 47);
            this.departmentComboBox.TabIndex = 4;
            // 
            // titleLabeledTextBox
            // 
            this.titleLabeledTextBox.AutoSize = true;
            this.titleLabeledTextBox.Caption = "Title:";
            this.titleLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.technicianBindingSource, "Title", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.titleLabeledTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.titleLabeledTextBox.FormKey = null;
            this.titleLabeledTextBox.HasPaddingForErrorIcon = true;
            this.titleLabeledTextBox.Location = new System.Drawing.Point(264, 0);
            this.titleLabeledTextBox.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.titleLabeledTextBox.Name = "titleLabeledTextBox";
            this.titleLabeledTextBox.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.titleLabeledTextBox.Size = new System.Drawing.Size(244, 35);
            this.titleLabeledTextBox.TabIndex = 1;
            // 
            // phoneTextBox
            // 
            this.phoneTextBox.AutoSize = true;
            this.phoneTextBox.Caption = "Phone:";
            this.phoneTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.phoneContactBindingSource, "Number", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.phoneTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.phoneTextBox.FormKey = null;
            this.phoneTextBox.HasPaddingForErrorIcon = true;
            this.phoneTextBox.Location = new System.Drawing.Point(0, 45);
            this.phoneTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.phoneTextBox.Name = "phoneTextBox";
            this.phoneTextBox.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.phoneTextBox.Size = new System.Drawing.Size(254, 35);
            this.phoneTextBox.TabIndex = 2;
            // 
            // phoneContactBindingSource
            // 
            this.phoneContactBindingSource.DataSource = typeof(BrariVan.Core.BOM.PhoneContact);
            // 
            // extentionLabeledTextBox
            // 
            this.extentionLabeledTextBox.AutoSize = true;
            this.extentionLabeledTextBox.Caption = "Extention";
            this.extentionLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.phoneContactBindingSource, "Extension", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.extentionLabeledTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extentionLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.extentionLabeledTextBox.FormKey = null;
            this.extentionLabeledTextBox.HasPaddingForErrorIcon = true;
            this.extentionLabeledTextBox.Location = new System.Drawing.Point(264, 45);
            this.extentionLabeledTextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.extentionLabeledTextBox.Name = "extentionLabeledTextBox";
            this.extentionLabeledTextBox.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.extentionLabeledTextBox.Size = new System.Drawing.Size(244, 35);
            this.extentionLabeledTextBox.TabIndex = 3;
            // 
            // departmentNumberComboBox
            // 
            this.departmentNumberComboBox.AutoSize = true;
            this.departmentNumberComboBox.Caption = "Department Number:";
            this.departmentNumberComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.technicianBindingSource, "DepartmentNum", true));
            this.departmentNumberComboBox.DataSource = null;
            this.departmentNumberComboBox.DisplayMember = "Number";
            this.departmentNumberComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.departmentNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.departmentNumberComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.departmentNumberComboBox.FormKey = null;
            this.departmentNumberComboBox.HasPaddingForErrorIcon = true;
            this.departmentNumberComboBox.IsHyperLink = true;
            this.departmentNumberComboBox.Location = new System.Drawing.Point(264, 90);
            this.departmentNumberComboBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.departmentNumberComboBox.Name = "departmentNumberComboBox";
            this.departmentNumberComboBox.Size = new System.Drawing.Size(244, 47);
            this.departmentNumberComboBox.TabIndex = 5;
            // 
            // accountStatusGroupBox
            // 
            this.accountStatusGroupBox.Controls.Add(this.tableLayoutPanel4);
            this.accountStatusGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.accountStatusGroupBox.Location = new System.Drawing.Point(0, 518);
            this.accountStatusGroupBox.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.accountStatusGroupBox.Name = "accountStatusGroupBox";
            this.accountStatusGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.accountStatusGroupBox.Size = new System.Drawing.Size(523, 75);
            this.accountStatusGroupBox.TabIndex = 2;
            this.accountStatusGroupBox.TabStop = false;
            this.accountStatusGroupBox.Text = "Account Status";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.accountLockedPictureBox, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.accountInUseLabel, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.accountLockedCheckBox, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(508, 48);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // accountLockedPictureBox
            // 
            this.accountLockedPictureBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.accountLockedPictureBox.Location = new System.Drawing.Point(138, 0);
            this.accountLockedPictureBox.Margin = new System.Windows.Forms.Padding(10, 0, 20, 0);
            this.accountLockedPictureBox.Name = "accountLockedPictureBox";
            this.accountLockedPictureBox.Size = new System.Drawing.Size(31, 48);
            this.accountLockedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.accountLockedPictureBox.TabIndex = 1;
            this.accountLockedPictureBox.TabStop = false;
            // 
            // accountInUseLabel
            // 
            this.accountInUseLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.accountInUseLabel.AutoSize = true;
            this.accountInUseLabel.IsRequired = false;
            this.accountInUseLabel.Location = new System.Drawing.Point(193, 17);
            this.accountInUseLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.accountInUseLabel.Name = "accountInUseLabel";
            this.accountInUseLabel.Size = new System.Drawing.Size(304, 13);
            this.accountInUseLabel.TabIndex = 2;
            this.accountInUseLabel.Text = "This account ";
            this.accountInUseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // accountLockedCheckBox
            // 
            this.accountLockedCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.accountLockedCheckBox.AutoSize = true;
            this.accountLockedCheckBox.Location = new System.Drawing.Point(0, 15);
            this.accountLockedCheckBox.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.accountLockedCheckBox.Name = "accountLockedCheckBox";
            this.accountLockedCheckBox.Size = new System.Drawing.Size(114, 17);
            this.accountLockedCheckBox.TabIndex = 0;
            this.accountLockedCheckBox.Text = "Locked";
            this.accountLockedCheckBox.UseVisualStyleBackColor = true;
            // 
            // departmentInfoCollectionBindingSource
            // 
            this.departmentInfoCollectionBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.DepartmentInfoCollection);
            // 
            // departmentNumberInfoCollectionBindingSource
            // 
            this.departmentNumberInfoCollectionBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.DepartmentNumberInfoCollection);
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // rightMarginPanel
            // 
            this.rightMarginPanel.Controls.Add(this.accountInfoGroupBox);
            this.rightMarginPanel.Controls.Add(this.contactInfoGroupBox);
            this.rightMarginPanel.Controls.Add(this.accountStatusGroupBox);
            this.rightMarginPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightMarginPanel.Location = new System.Drawing.Point(0, 0);
            this.rightMarginPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rightMarginPanel.Name = "rightMarginPanel";
            this.rightMarginPanel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.rightMarginPanel.Size = new System.Drawing.Size(528, 672);
            this.rightMarginPanel.TabIndex = 3;
            this.rightMarginPanel.AutoScroll = true;
            this.rightMarginPanel.AutoScrollMinSize = new System.Drawing.Size(508, 500);
            // 
            // brariVanLinkLabel1
            // 
            this.brariVanLinkLabel1.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.brariVanLinkLabel1, 2);
            this.brariVanLinkLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.brariVanLinkLabel1.Location = new System.Drawing.Point(3, 142);
            this.brariVanLinkLabel1.Name = "brariVanLinkLabel1";
            this.brariVanLinkLabel1.Size = new System.Drawing.Size(493, 13);
            this.brariVanLinkLabel1.TabIndex = 6;
            this.brariVanLinkLabel1.TabStop = true;
            this.brariVanLinkLabel1.Text = "Learn more about how to configure Windows authentication";
            this.brariVanLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onKBLinkClicked);
            // 
            // TechnicianGeneralPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rightMarginPanel);
            accountInfoGroupBoxMetadata.ComponentName = "accountInfoGroupBox";
            accountInfoGroupBoxMetadata.Id = 1015;
            accountInfoGroupBoxMetadata.ThisComponent = this.accountInfoGroupBox;
            commentsMemoMetadata.ComponentName = "BrariVanLabeledMemo";
            commentsMemoMetadata.Id = 1021;
            commentsMemoMetadata.ThisComponent = this.commentsMemo;
            accountInfoLabelMetadata.ComponentName = "accountInfoLabel";
            accountInfoLabelMetadata.Id = 1016;
            accountInfoLabelMetadata.ThisComponent = this.accountInfoLabel;
            licenseTypeComboBoxMetadata.ComponentName = "BrariVanLabeledLookUpEdit";
            licenseTypeComboBoxMetadata.Id = 1020;
            licenseTypeComboBoxMetadata.ThisComponent = this.licenseTypeComboBox;
            passwordTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            passwordTextBoxMetadata.Id = 1018;
            passwordTextBoxMetadata.ThisComponent = this.passwordTextBox;
            hourlyRateTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            hourlyRateTextBoxMetadata.Id = 1019;
            hourlyRateTextBoxMetadata.ThisComponent = this.hourlyRateTextBox;
            userNameTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            userNameTextBoxMetadata.Id = 1017;
            userNameTextBoxMetadata.ThisComponent = this.userNameTextBox;
            contactInfoGroupBoxMetadata.ComponentName = "contactInfoGroupBox";
            contactInfoGroupBoxMetadata.Id = 1008;
            contactInfoGroupBoxMetadata.ThisComponent = this.contactInfoGroupBox;
            nameLabeledTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            nameLabeledTextBoxMetadata.Id = 1009;
            nameLabeledTextBoxMetadata.ThisComponent = this.nameLabeledTextBox;
            departmentComboBoxMetadata.ComponentName = "BrariVanLabeledComboBox";
            departmentComboBoxMetadata.Id = 1013;
            departmentComboBoxMetadata.ThisComponent = this.departmentComboBox;
            titleLabeledTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            titleLabeledTextBoxMetadata.Id = 1010;
            titleLabeledTextBoxMetadata.ThisComponent = this.titleLabeledTextBox;
            phoneTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            phoneTextBoxMetadata.Id = 1011;
            phoneTextBoxMetadata.ThisComponent = this.phoneTextBox;
            extentionLabeledTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            extentionLabeledTextBoxMetadata.Id = 1012;
            extentionLabeledTextBoxMetadata.ThisComponent = this.extentionLabeledTextBox;
            departmentNumberComboBoxMetadata.ComponentName = "BrariVanLabeledComboBox";
            departmentNumberComboBoxMetadata.Id = 1014;
            departmentNumberComboBoxMetadata.ThisComponent = this.departmentNumberComboBox;
            accountStatusGroupBoxMetadata.ComponentName = "accountStatusGroupBox";
            accountStatusGroupBoxMetadata.Id = 1022;
            accountStatusGroupBoxMetadata.ThisComponent = this.accountStatusGroupBox;
            accountLockedPictureBoxMetadata.ComponentName = "accountLockedPictureBox";
            accountLockedPictureBoxMetadata.Id = -1;
            accountLockedPictureBoxMetadata.ThisComponent = this.accountLockedPictureBox;
            accountInUseLabelMetadata.ComponentName = "accountInUseLabel";
            accountInUseLabelMetadata.Id = -1;
            accountInUseLabelMetadata.ThisComponent = this.accountInUseLabel;
            accountLockedCheckBoxMetadata.ComponentName = "accountLockedCheckBox";
            accountLockedCheckBoxMetadata.Id = 1023;
            accountLockedCheckBoxMetadata.ThisComponent = this.accountLockedCheckBox;
            authenticationCheckBoxMetadata.ComponentName = "authenticationCheckBox";
            authenticationCheckBoxMetadata.Id = 969;
            authenticationCheckBoxMetadata.ThisComponent = this.authenticationCheckBox;
            loginNameTextBoxMetadata.ComponentName = "BrariVanLabeledButtonTextBox";
            loginNameTextBoxMetadata.Id = 970;
            loginNameTextBoxMetadata.ThisComponent = this.loginNameTextBox;
            brariVanLinkLabel1Metadata.ComponentName = "BrariVanLinkLabel";
            brariVanLinkLabel1Metadata.Id = 9275;
            brariVanLinkLabel1Metadata.ThisComponent = this.brariVanLinkLabel1;
            this.MetadataIds.Add(accountInfoGroupBoxMetadata);
            this.MetadataIds.Add(commentsMemoMetadata);
            this.MetadataIds.Add(accountInfoLabelMetadata);
            this.MetadataIds.Add(licenseTypeComboBoxMetadata);
            this.MetadataIds.Add(passwordTextBoxMetadata);
            this.MetadataIds.Add(hourlyRateTextBoxMetadata);
            this.MetadataIds.Add(userNameTextBoxMetadata);
            this.MetadataIds.Add(contactInfoGroupBoxMetadata);
            this.MetadataIds.Add(nameLabeledTextBoxMetadata);
            this.MetadataIds.Add(departmentComboBoxMetadata);
            this.MetadataIds.Add(titleLabeledTextBoxMetadata);
            this.MetadataIds.Add(phoneTextBoxMetadata);
            this.MetadataIds.Add(extentionLabeledTextBoxMetadata);
            this.MetadataIds.Add(departmentNumberComboBoxMetadata);
            this.MetadataIds.Add(accountStatusGroupBoxMetadata);
            this.MetadataIds.Add(accountLockedPictureBoxMetadata);
            this.MetadataIds.Add(accountInUseLabelMetadata);
            this.MetadataIds.Add(accountLockedCheckBoxMetadata);
            this.MetadataIds.Add(authenticationCheckBoxMetadata);
            this.MetadataIds.Add(loginNameTextBoxMetadata);
            this.MetadataIds.Add(brariVanLinkLabel1Metadata);
            this.MinimumSize = new System.Drawing.Size(457, 500);
            this.Name = "TechnicianGeneralPanel";
            this.Size = new System.Drawing.Size(528, 599);
            this.ConsolidateMetadataIds();
            this.accountInfoGroupBox.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.technicianBindingSource)).EndInit();
            this.contactInfoGroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phoneContactBindingSource)).EndInit();
            this.accountStatusGroupBox.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accountLockedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentInfoCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentNumberInfoCollectionBindingSource)).EndInit();
            this.rightMarginPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox contactInfoGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox accountInfoGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox accountStatusGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox departmentComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox nameLabeledTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox titleLabeledTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox phoneTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox extentionLabeledTextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel accountInfoLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit licenseTypeComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox userNameTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox passwordTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox hourlyRateTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledMemo commentsMemo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private BrariVan.Application.Framework.WinForms.BrariVanPictureBox accountLockedPictureBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel accountInUseLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox accountLockedCheckBox;
        private System.Windows.Forms.BindingSource technicianBindingSource;
        private System.Windows.Forms.BindingSource phoneContactBindingSource;
        private System.Windows.Forms.BindingSource departmentInfoCollectionBindingSource;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox departmentNumberComboBox;
        private System.Windows.Forms.BindingSource departmentNumberInfoCollectionBindingSource;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox authenticationCheckBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledButtonTextBox loginNameTextBox;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel rightMarginPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanLinkLabel brariVanLinkLabel1;
    }
}
