/*
 * Shows and saves a self-service configuration record in an administration panel.
 * PreBindPanelToData loads the record and sets the two combo boxes from its booleans, and
 * BindPanelToData then attaches it to the binding source behind the three check boxes. The
 * _initializing flag holds back change notifications until that binding is done. Save copies the
 * combo choices back into the record and saves it, but only when the panel is dirty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using System.ComponentModel;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class SelfServiceConfigurationPanel
        : BrariVanConfigurationPanel, IConfigurationPanel
    {
        private const int PanelTitleMetadataId = 3706; //Configure Self Service
        private const int MetadataGrantAccess = 3707; //Automatically grant users access
        private const int MetadataDenyAccess = 3708; //Deny access and show users a message
        private const int MetadataEnableLink = 3709; //Enable audit link
        private const int MetadataDisableLink = 3710; //Disable audit link
        private const int PanelHelpContextId = 1006;

        private SelfServiceConfiguration _selfServiceConfiguration;     
        private IContainer components;
        private BrariVanLabel descriptionLabel;
        private BrariVanGroupBox _brariVanGroupBox1;
        private BrariVanGroupBox _brariVanGroupBox2;
        private BrariVanGroupBox _brariVanGroupBox3;
        private BrariVanLabeledComboBox autoCreateComboBox;
        private BrariVanCheckBox ssCompleteCheckBox;
        private BrariVanCheckBox solutionAttachmentCheckBox;
        private BrariVanCheckBox attachmentCheckBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private BrariVanLabel auditEnableCaption;
        private BrariVanLabeledComboBox auditEnabledComboBox;
        private System.Windows.Forms.BindingSource selfServiceConfigurationBindingSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TableLayoutOrganizer tableLayoutOrganizer1;

        /// <summary>
        /// Starts true so that ValueChanged, which fires while the combos are set and the check
        /// boxes are filled, raises no PanelDataChanged before BindPanelToData clears it.
        /// </summary>
        private bool _initializing = true;

        public SelfServiceConfigurationPanel()
            : base()
        {
            InitializeComponent();

            this.Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];
            this.Name = "SelfServiceConfig";
            this.LargeImage = Resources.SelfService_48x48;
            this.SmallIcon = Resources.SelfService_16x16;

            // Custom WebHelp Info.
            _helpContextId = PanelHelpContextId;
        }

        #region Methods

        /// <summary>
        /// Uses the same "SelfServiceConfig" key and title id as the constructor.
        /// </summary>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(
                AdministrationConfigurationPanelFactory.Instance,
                "SelfServiceConfig",
                PanelTitleMetadataId,
                Resources.SelfService_16x16);
        }

        /// <summary>
        /// Item order carries meaning: index 0 stands for true and index 1 for false, as
        /// GetComboBoolState and SetComboBoolState expect.
        /// </summary>
        private void LoadComboValues()
        {
            this.autoCreateComboBox.Items.Clear();
            this.autoCreateComboBox.Items.Add(AdministrationAddIn.Instance.Localizer[MetadataGrantAccess]);
            this.autoCreateComboBox.Items.Add(AdministrationAddIn.Instance.Localizer[MetadataDenyAccess]);

            this.auditEnabledComboBox.Items.Clear();
            this.auditEnabledComboBox.Items.Add(AdministrationAddIn.Instance.Localizer[MetadataEnableLink]);
            this.auditEnabledComboBox.Items.Add(AdministrationAddIn.Instance.Localizer[MetadataDisableLink]);
        }

        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            // Later steps read this field, so PreBindPanelToData must run before BindPanelToData
            // and Save.
            _selfServiceConfiguration  = BrariVan.Business.Administration.Administration.ConfigurationManager.GetSelfServiceConfiguration(TDE.Credentials);
            // Must come before SetComboBoolState, because setting SelectedIndex to 1 needs both
            // items to be present.
            LoadComboValues();

            this.SetComboBoolState(auditEnabledComboBox, _selfServiceConfiguration.ShowRunAudit);
            this.SetComboBoolState(autoCreateComboBox, _selfServiceConfiguration.AllowAutoCreate);

        }

        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            // Swaps the type placeholder set in InitializeComponent for the loaded instance, so
            // the three check-box bindings now show its values.
            this.selfServiceConfigurationBindingSource.DataSource = _selfServiceConfiguration;

            _initializing = false;
        }

        private bool GetComboBoolState(BrariVanLabeledComboBox combo)
        {
            // Only index 0 gives true; index 1, or -1 when nothing is selected, gives false.
            return (combo.SelectedIndex == 0);
        }

        private void SetComboBoolState(BrariVanLabeledComboBox combo, bool state)
        {
            // For example, ShowRunAudit true selects the enable item at index 0, and false selects
            // the disable item at index 1.
            if (state) combo.SelectedIndex = 0; else combo.SelectedIndex = 1;
        }

        #endregion

        public void Save()
        {
            // The two combos have no data binding, so their values are copied into the record here
            // before SaveChanges.
            if (this.IsDirty)
            {
                this._selfServiceConfiguration.AllowAutoCreate = GetComboBoolState(autoCreateComboBox);
                this._selfServiceConfiguration.ShowRunAudit = GetComboBoolState(auditEnabledComboBox);

                this._selfServiceConfiguration.SaveChanges();

                this.DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
            }
        }

        public void Cancel()
        {            
        }

        #region Event Handlers

        /// <summary>
        /// Shared by all five editable controls.
        /// </summary>
        private void ValueChanged(object sender, EventArgs evt)
        {
            if (!_initializing)
            {
                this.DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
            }
        }

        #endregion

        #region Caliburn_Generated Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out four rows of controls and links ten controls to metadata ids through
        /// MetadataLeaf entries, then calls ConsolidateMetadataIds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf @__metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf @__metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf @__metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf @__metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf @__metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf @__metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf @__metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf @__metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf @__metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf @__metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._brariVanGroupBox1 = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.autoCreateComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this._brariVanGroupBox2 = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.solutionAttachmentCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.selfServiceConfigurationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.attachmentCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.ssCompleteCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this._brariVanGroupBox3 = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.auditEnableCaption = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.auditEnabledComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this._brariVanGroupBox1.SuspendLayout();
            this._brariVanGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selfServiceConfigurationBindingSource)).BeginInit();
            this._brariVanGroupBox3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(488, 26);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Self Service can be configured to control the way users are allowed to submit wor" +
                "k orders to your Help Desk. Select the options that suit your organization\'s ne" +
                "eds.";
            // 
            // _brariVanGroupBox1
            // 
            this._brariVanGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._brariVanGroupBox1.Controls.Add(this.autoCreateComboBox);
            this._brariVanGroupBox1.Location = new System.Drawing.Point(0, 36);
            this._brariVanGroupBox1.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._brariVanGroupBox1.Name = "_brariVanGroupBox1";
            this._brariVanGroupBox1.Padding = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this._brariVanGroupBox1.Size = new System.Drawing.Size(493, 72);
            this._brariVanGroupBox1.TabIndex = 1;
            this._brariVanGroupBox1.TabStop = false;
            this._brariVanGroupBox1.Text = "Login Options";
            // 
            // autoCreateComboBox
            // 
            this.autoCreateComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.autoCreateComboBox.Caption = "When a new user attempts to log in to Self Service:";
            this.autoCreateComboBox.DataSource = null;
            this.autoCreateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.autoCreateComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.autoCreateComboBox.FormKey = null;
            this.autoCreateComboBox.HasPaddingForErrorIcon = true;
            this.autoCreateComboBox.Location = new System.Drawing.Point(11, 16);
            this.autoCreateComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.autoCreateComboBox.Name = "autoCreateComboBox";
            this.autoCreateComboBox.Size = new System.Drawing.Size(477, 40);
            this.autoCreateComboBox.TabIndex = 0;
            this.autoCreateComboBox.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
            // 
            // _brariVanGroupBox2
            // 
            this._brariVanGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._brariVanGroupBox2.Controls.Add(this.solutionAttachmentCheckBox);
            this._brariVanGroupBox2.Controls.Add(this.attachmentCheckBox);
            this._brariVanGroupBox2.Controls.Add(this.ssCompleteCheckBox);
            this._brariVanGroupBox2.Location = new System.Drawing.Point(0, 118);
            this._brariVanGroupBox2.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._brariVanGroupBox2.Name = "_brariVanGroupBox2";
            this._brariVanGroupBox2.Padding = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this._brariVanGroupBox2.Size = new System.Drawing.Size(493, 97);
            this._brariVanGroupBox2.TabIndex = 2;
            this._brariVanGroupBox2.TabStop = false;
            this._brariVanGroupBox2.Text = "Work Order Creation Options";
            // 
            // solutionAttachmentCheckBox
            // 
            this.solutionAttachmentCheckBox.AutoSize = true;
            this.solutionAttachmentCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.selfServiceConfigurationBindingSource, "AllowSolutionAttachments", true));
            this.solutionAttachmentCheckBox.Location = new System.Drawing.Point(10, 65);
            this.solutionAttachmentCheckBox.Name = "solutionAttachmentCheckBox";
            this.solutionAttachmentCheckBox.Size = new System.Drawing.Size(293, 17);
            this.solutionAttachmentCheckBox.TabIndex = 5;
            this.solutionAttachmentCheckBox.Text = "Allow Self Service users to view attachments to solutions";
            this.solutionAttachmentCheckBox.UseVisualStyleBackColor = true;
            this.solutionAttachmentCheckBox.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // selfServiceConfigurationBindingSource
            // 
            this.selfServiceConfigurationBindingSource.DataSource = typeof(BrariVan.Business.Administration.SelfServiceConfiguration);
            // 
            // attachmentCheckBox
            // 
            this.attachmentCheckBox.AutoSize = true;
            this.attachmentCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.selfServiceConfigurationBindingSource, "AllowAttachments", true));
            this.attachmentCheckBox.Location = new System.Drawing.Point(10, 42);
            this.attachmentCheckBox.Name = "attachmentCheckBox";
            this.attachmentCheckBox.Size = new System.Drawing.Size(298, 17);
            this.attachmentCheckBox.TabIndex = 4;
            this.attachmentCheckBox.Text = "Allow Self Service users to attach files to their work orders";
            this.attachmentCheckBox.UseVisualStyleBackColor = true;
            this.attachmentCheckBox.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // ssCompleteCheckBox
            // 
            this.ssCompleteCheckBox.AutoSize = true;
            this.ssCompleteCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.selfServiceConfigurationBindingSource, "CompleteEnabled", true));
            this.ssCompleteCheckBox.Location = new System.Drawing.Point(10, 19);
            this.ssCompleteCheckBox.Name = "ssCompleteCheckBox";
            this.ssCompleteCheckBox.Size = new System.Drawing.Size(301, 17);
            this.ssCompleteCheckBox.TabIndex = 3;
            this.ssCompleteCheckBox.Text = "Allow Self Service users to complete their own work orders";
            this.ssCompleteCheckBox.UseVisualStyleBackColor = true;
            this.ssCompleteCheckBox.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // _brariVanGroupBox3
            // 
            this._brariVanGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._brariVanGroupBox3.Controls.Add(this.tableLayoutPanel2);
            this._brariVanGroupBox3.Location = new System.Drawing.Point(0, 225);
            this._brariVanGroupBox3.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._brariVanGroupBox3.Name = "_brariVanGroupBox3";
            this._brariVanGroupBox3.Padding = new System.Windows.Forms.Padding(7);
            this._brariVanGroupBox3.Size = new System.Drawing.Size(493, 137);
            this._brariVanGroupBox3.TabIndex = 3;
            this._brariVanGroupBox3.TabStop = false;
            this._brariVanGroupBox3.Text = "Audit Options";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel2.Controls.Add(this.auditEnableCaption, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.auditEnabledComboBox, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(478, 104);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // auditEnableCaption
            // 
            this.auditEnableCaption.AutoSize = true;
            this.auditEnableCaption.Location = new System.Drawing.Point(3, 0);
            this.auditEnableCaption.Name = "auditEnableCaption";
            this.auditEnableCaption.Size = new System.Drawing.Size(471, 26);
            this.auditEnableCaption.TabIndex = 1;
            this.auditEnableCaption.Text = "The audit can be run by Self Service users from the Self Service web application" +
                ". You may enable or disable this functionality.";
            // 
            // auditEnabledComboBox
            // 
            this.auditEnabledComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.auditEnabledComboBox.Caption = "Audits from Self Service:";
            this.auditEnabledComboBox.DataSource = null;
            this.auditEnabledComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.auditEnabledComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.auditEnabledComboBox.FormKey = null;
            this.auditEnabledComboBox.HasPaddingForErrorIcon = true;
            this.auditEnabledComboBox.Location = new System.Drawing.Point(0, 31);
            this.auditEnabledComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.auditEnabledComboBox.Name = "auditEnabledComboBox";
            this.auditEnabledComboBox.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.auditEnabledComboBox.Size = new System.Drawing.Size(478, 42);
            this.auditEnabledComboBox.TabIndex = 3;
            this.auditEnabledComboBox.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._brariVanGroupBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._brariVanGroupBox2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._brariVanGroupBox3, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(493, 407);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // SelfServiceConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            @__metadataLeaf1.ComponentName = "descriptionLabel";
            @__metadataLeaf1.Id = 3693; //Self Service can be configured to control the way users are allowed to submit work orders to your Help Desk.  Select the options that suit your organization\'s needs.  
            @__metadataLeaf1.ThisComponent = this.descriptionLabel;
            @__metadataLeaf2.ComponentName = "_brariVanGroupBox1";
            @__metadataLeaf2.Id = 3694; //Login Options
            @__metadataLeaf2.ThisComponent = this._brariVanGroupBox1;
            @__metadataLeaf3.ComponentName = "BrariVanLabeledComboBox";
            @__metadataLeaf3.Id = 3695; //When a new user attempts to log in to Self Service:
            @__metadataLeaf3.ThisComponent = this.autoCreateComboBox;
            @__metadataLeaf4.ComponentName = "_brariVanGroupBox2";
            @__metadataLeaf4.Id = 3696; //Work Order Creation Options
            @__metadataLeaf4.ThisComponent = this._brariVanGroupBox2;
            @__metadataLeaf5.ComponentName = "solutionAttachmentCheckBox";
            @__metadataLeaf5.Id = 3702; //Allow Self Service users to view attachments to solutions
            @__metadataLeaf5.ThisComponent = this.solutionAttachmentCheckBox;
            @__metadataLeaf6.ComponentName = "attachmentCheckBox";
            @__metadataLeaf6.Id = 3701; //Allow Self Service users to attach files to their work orders
            @__metadataLeaf6.ThisComponent = this.attachmentCheckBox;
            @__metadataLeaf7.ComponentName = "ssCompleteCheckBox";
            @__metadataLeaf7.Id = 3700; //Allow Self Service users to complete their own  work orders
            @__metadataLeaf7.ThisComponent = this.ssCompleteCheckBox;
            @__metadataLeaf8.ComponentName = "_brariVanGroupBox3";
            @__metadataLeaf8.Id = 3703; //Audit Options
            @__metadataLeaf8.ThisComponent = this._brariVanGroupBox3;
            @__metadataLeaf9.ComponentName = "auditEnableCaption";
            @__metadataLeaf9.Id = 3704; //The audit can be run by Self Service users from the Self Service web application.  You may enable or disable this functionality.
            @__metadataLeaf9.ThisComponent = this.auditEnableCaption;
            @__metadataLeaf10.ComponentName = "BrariVanLabeledComboBox";
            @__metadataLeaf10.Id = 3705; //Audits from Self Service:
            @__metadataLeaf10.ThisComponent = this.auditEnabledComboBox;
            base.MetadataIds.Add(@__metadataLeaf1);
            base.MetadataIds.Add(@__metadataLeaf2);
            base.MetadataIds.Add(@__metadataLeaf3);
            base.MetadataIds.Add(@__metadataLeaf4);
            base.MetadataIds.Add(@__metadataLeaf5);
            base.MetadataIds.Add(@__metadataLeaf6);
            base.MetadataIds.Add(@__metadataLeaf7);
            base.MetadataIds.Add(@__metadataLeaf8);
            base.MetadataIds.Add(@__metadataLeaf9);
            base.MetadataIds.Add(@__metadataLeaf10);
            this.MinimumSize = new System.Drawing.Size(493, 407);
            this.Name = "SelfServiceConfigurationPanel";
            this.Size = new System.Drawing.Size(493, 407);
            ConsolidateMetadataIds();
            this._brariVanGroupBox1.ResumeLayout(false);
            this._brariVanGroupBox2.ResumeLayout(false);
            this._brariVanGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selfServiceConfigurationBindingSource)).EndInit();
            this._brariVanGroupBox3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Returns the name the constructor sets, "SelfServiceConfig", which replaces the designer
        /// name and matches the descriptor key.
        /// </summary>
        string IConfigurationPanel.Name { get { return base.Name; } }
        #endregion Caliburn_Generated Code
    }
}
