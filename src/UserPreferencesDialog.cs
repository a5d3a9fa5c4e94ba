/*
 * Lets the signed-in technician set their display language, startup module, home page auto-refresh
 * and interval, and password. The constructor fills the language and module lists, loads the
 * technician's language and preference configurations by principal name, selects the stored
 * values, then sets the "Use Default" button state. The PreBindFormToData and BindFormToData
 * overrides load the technician record from the database and bind it to the password panel, with
 * encryption applied in the binding's Format and Parse handlers. On accept, Save must succeed
 * before Persist writes both configurations. Persist stores the technician only if the password
 * was edited, then calls TDE.TechPreferencesChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Administration.NewBreeze;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.BOM.Resolution;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using BrariVan.Core.SessionManagement;
using BrariVan.Utility.Encryption;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class UserPreferencesDialog : BrariVanDialog
    {
        /// <summary>
        /// Fallback startup module, tried when the stored startup module name matches no listed
        /// module.
        /// </summary>
        private const string StartupModuleDefault = "BrariVan.Application.TechnicianClient.AddIn.Dashboard.HomePageModule";

        /// <summary>
        /// Source of the supported-language list and of the system language that the "Use Default"
        /// button selects.
        /// </summary>
        private SystemLanguageConfiguration _defaultLanguageConfiguration;
        /// <summary>
        /// Per-technician configuration objects: edited in memory by this dialog and written out by
        /// SaveChanges in Persist.
        /// </summary>
        private TechnicianLanguageConfiguration _techLanguageConfig;
        private TechnicianPreferencesConfiguration _techPrefsConfig;
        private BindingList<ApplicationModule> _modules;
        // Use this instead of the bindingsource for the tech so we don't override the security password 
        // each time an admin opens their preferences.
        private Technician _currentTech;
        /// <summary>
        /// Set by the Parse handler whenever the password binding writes back, and read by Persist
        /// to decide whether the technician record is saved.
        /// </summary>
        private bool _passwordChanged;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel dialogLabel;
        private BrariVanButton defaultLanguageButton;
        private BrariVanLabeledComboBox languageComboBox;
        private BrariVanLabeledComboBox startupModuleComboBox;
        private BindingSource technicianBindingSource;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private DialogButtonBar dialogButtonBar1;
        private BrariVanLabeledNumericUpDown refreshInterval;
        private BrariVanCheckBox autoRefreshHomePageCheckBox;
        private PasswordPanel passwordPanel;

        public UserPreferencesDialog()
        {
            // InitializeComponent must run before Init, because Init fills and selects the
            // controls it creates.
            InitializeComponent();
            this.passwordPanel.ParentBrariVanForm = this;

            Init();
        }

        private void Init()
        {
            // The lists must be filled before BindTechConfig selects values in them, and
            // SetEnabledState must run last because it reads the selected language.
            PopulateLists();
            BindTechConfig();
            SetEnabledState();
        }

        protected override void PreBindFormToData()
        {
            base.PreBindFormToData();

            // Kept in a field so BindFormToData can use it as the binding source's data source.
            _currentTech = GetCurrentTech();

            // Parse encrypts text going from the panel into Technician.Password, and Format
            // decrypts it on the way back. The panel shows plain text while the technician object
            // holds only the encrypted form.
            this.passwordPanel.DataBindings["Password"].Parse += new ConvertEventHandler(UserPreferencesDialog_Parse);
            this.passwordPanel.DataBindings["Password"].Format += new ConvertEventHandler(UserPreferencesDialog_Format);
        }

        void UserPreferencesDialog_Format(object sender, ConvertEventArgs e)
        {
            e.Value = ComponentEncryption.DecryptData((string)e.Value);
        }

        void UserPreferencesDialog_Parse(object sender, ConvertEventArgs e)
        {
            e.Value = ComponentEncryption.EncryptData((string)e.Value);
            _passwordChanged = true;
        }

        protected override void BindFormToData()
        {
            base.BindFormToData();

            this.technicianBindingSource.DataSource = _currentTech;
        }

        private void BindTechConfig()
        {
            // Both configurations are keyed by the session principal name.
            _techLanguageConfig = BrariVan.Core.Localization.Localization.ConfigurationManager.GetTechnicianLanguageConfiguration(TDE.Session.PrincipalName);
            _techPrefsConfig = BrariVan.Business.Administration.Administration.ConfigurationManager.GetTechnicianPreferencesConfiguration(TDE.Session.PrincipalName);

            // Bind defaults
            InitComboSelection(this.languageComboBox, _techLanguageConfig.LanguagePreference);
            InitStartupComboSelection();

            this.autoRefreshHomePageCheckBox.Checked = _techPrefsConfig.AutoRefreshHomePage;
            this.refreshInterval.Value = _techPrefsConfig.AutoRefreshHomePageInterval;
            // The interval is editable only while auto-refresh is checked. The handler is attached
            // after the initial Checked assignment, so this line sets the first state by hand.
            this.refreshInterval.Enabled = this.autoRefreshHomePageCheckBox.Checked;

            this.autoRefreshHomePageCheckBox.CheckedChanged += new EventHandler(autoRefreshHomePageCheckBox_CheckedChanged);
        }

        private void InitStartupComboSelection()
        {
            InitComboSelection(this.startupModuleComboBox, _techPrefsConfig.StartupModuleName);
            // Fallback chain for the startup module. If the stored name selects nothing, the
            // default module is tried. If that also selects nothing, the null selection picks the
            // first list item.
            if (this.startupModuleComboBox.SelectedValue == null) InitComboSelection(this.startupModuleComboBox, StartupModuleDefault);
            if (this.startupModuleComboBox.SelectedValue == null) InitComboSelection(this.startupModuleComboBox, null);

            // Make sure Config is stored correctly
            if ((string)this.startupModuleComboBox.SelectedValue != _techPrefsConfig.StartupModuleName)
                _techPrefsConfig.StartupModuleName = this.startupModuleComboBox.SelectedValue as string;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Detaches the handler added in BindTechConfig.
            this.autoRefreshHomePageCheckBox.CheckedChanged -= new EventHandler(autoRefreshHomePageCheckBox_CheckedChanged);
            base.OnHandleDestroyed(e);
        }

        void autoRefreshHomePageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.refreshInterval.Enabled = this.autoRefreshHomePageCheckBox.Checked;
        }

        /// <summary>
        /// A null selection picks the first item. Otherwise an item is selected first, so that
        /// SelectedItem's type can be compared. A selection of the item type, such as a
        /// LanguageDetail, is selected directly. Any other value, such as a module name string, is
        /// matched through ValueMember.
        /// </summary>
        private void InitComboSelection(BrariVanLabeledComboBox combo, object selection)
        {
            if (selection == null)
            {
                combo.SelectedIndex = 0;
                return;
            }

            if (combo.SelectedItem == null) combo.SelectedIndex = 0;

            if (selection.GetType() == combo.SelectedItem.GetType())
                combo.SelectedItem = selection;
            else
                combo.SelectedValue = selection;
        }

        private void PopulateLists()
        {
            PopulateLanguages();
            PopulateModules();
        }

        private void PopulateModules()
        {
            // Copies the module values into an array so they can be sorted by LocalizedName before
            // binding.
            ApplicationModule[] modulesCopy = new ApplicationModule[TDE.Modules.Values.Count];
            TDE.Modules.Values.CopyTo(modulesCopy, 0);

            // Sort the modules.
            Array.Sort(modulesCopy, new ApplicationModuleComparer());

            // Add the sorted modules to the modules list.
            _modules = new BindingList<ApplicationModule>();
            foreach (ApplicationModule module in modulesCopy)
                _modules.Add(module);

            // With ValueMember "Name", SelectedValue on this combo is the module's Name string.
            this.startupModuleComboBox.DataSource = _modules;
        }

        private void PopulateLanguages()
        {
            _defaultLanguageConfiguration = BrariVan.Core.Localization.Localization.ConfigurationManager.SystemLanguageConfiguration;

            this.languageComboBox.DataSource = _defaultLanguageConfiguration.SupportedLanguages;
        }

        private void SetEnabledState()
        {
            // Default Language Button
            this.defaultLanguageButton.Enabled = (this.languageComboBox.SelectedItem != _defaultLanguageConfiguration.SystemLanguage);
        }

        #region EventHandlers

        private void OnDefaultLanguage(object sender, EventArgs e)
        {
            this.languageComboBox.SelectedItem = _defaultLanguageConfiguration.SystemLanguage;
            SetEnabledState();
        }

        private void OnAccept(object sender, EventArgs e)
        {
            // Clearing DialogResult when Save fails keeps the dialog open even though the button
            // bar's AcceptResult is OK.
            if (this.Save())
                Persist();
            else
                this.DialogResult = DialogResult.None;
        }

        #endregion

        public override void Persist()
        {
            //Warn them that they changed the language preference and will need to restart the application
            if (!(_techLanguageConfig.LanguagePreference == (this.languageComboBox.SelectedItem as LanguageDetail)))
            {
                // Localizer keys come from the int fields declared near the end of the class.
                string strTitle = AdministrationAddIn.Instance.Localizer[ChangeLanguageRebootPromptTitle];
                string strMessage = AdministrationAddIn.Instance.Localizer[ChangeLanguageRebootPromptText];

                TDE.ShowDialog(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

                _techLanguageConfig.LanguagePreference = (this.languageComboBox.SelectedItem as LanguageDetail);
            }

            _techPrefsConfig.StartupModuleName = this.startupModuleComboBox.SelectedValue as string;
            _techPrefsConfig.AutoRefreshHomePage = this.autoRefreshHomePageCheckBox.Checked;
            // The control's range of 1 to 1440 keeps this conversion within int.
            _techPrefsConfig.AutoRefreshHomePageInterval = Convert.ToInt32(this.refreshInterval.Value);

            // Save the configuration changes.
            _techLanguageConfig.SaveChanges();
            _techPrefsConfig.SaveChanges();

            // Save the technician
            if (_passwordChanged) PersistTechnician(_currentTech);

            // After the assignments above, the config values match the controls, so with IsDirty
            // cleared IsFormDirty returns false.
            this.IsDirty = false;

            TDE.TechPreferencesChanged();
        }

        private void PersistTechnician(Technician currentTech)
        {
            // Opens a session with the TDE credentials and saves the technician together with its
            // license type. The finally block closes the session even if the persist call throws.
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    AdministrationAddIn.Instance.AdministrationModule.Service.PersistTechnician(
                        session,
                        currentTech,
                        currentTech.LicenseType.Value);
                    session.SaveChanges();
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>
        /// Looks up the technician for the session's client identifier, using a session that is
        /// closed in the finally block.
        /// </summary>
        private Technician GetCurrentTech()
        {
            Technician currentTech = null;
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    currentTech = AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnician(session, TDE.Session.ClientIdentifier);
                }
            }
            finally
            {
                session.Close();
            }
            return currentTech;
        }

        private void OnCancel(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OnHelp(object sender, EventArgs e)
        {
            Help();
        }

        private void languageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetEnabledState();
        }

        public override bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
        {
            // Ignores the argument and reports changes from the controls alone.
            return IsFormDirty;
        }

        private bool IsFormDirty
        {
            get
            {
                // Language is compared by object reference and the startup module by name string.
                // Changes not listed here count only through IsDirty.
                return (this.languageComboBox.SelectedItem != _techLanguageConfig.LanguagePreference ||

                    (string) this.startupModuleComboBox.SelectedValue != _techPrefsConfig.StartupModuleName ||

                    this.autoRefreshHomePageCheckBox.Checked           != _techPrefsConfig.AutoRefreshHomePage ||

                    this.IsDirty);
            }
        }

        /// <summary>
        /// Localizer keys for the title and text of the restart prompt that Persist shows.
        /// </summary>
        private int ChangeLanguageRebootPromptTitle = 4822;
        private int ChangeLanguageRebootPromptText = 4823;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 3-column, 6-row table and registers metadata ids for each control. The
        /// Password binding is created with formatting enabled, so the Format and Parse handlers
        /// attached in PreBindFormToData are called.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLeaf passwordConfirmTextBoxMetadata = new MetadataLeaf();
            MetadataLeaf descriptionLabelMetadata = new MetadataLeaf();
            MetadataLeaf passwordTextBoxMetadata = new MetadataLeaf();
            MetadataLeaf helpButtonMetadata = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
            MetadataContainer passwordPanelMetadata = new MetadataContainer();
            MetadataLeaf dialogLabelMetadata = new MetadataLeaf();
            MetadataLeaf defaultLanguageButtonMetadata = new MetadataLeaf();
            MetadataLeaf languageComboBoxMetadata = new MetadataLeaf();
            MetadataLeaf startupModuleComboBoxMetadata = new MetadataLeaf();
            MetadataLeaf autoRefreshHomePageCheckBoxMetadata = new MetadataLeaf();
            MetadataLeaf refreshIntervalMetadata = new MetadataLeaf();
            MetadataContainer dialogButtonBarMetadata = new MetadataContainer();
            this.passwordPanel = new PasswordPanel();
            this.technicianBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dialogLabel = new BrariVanLabel();
            this.defaultLanguageButton = new BrariVanButton();
            this.languageComboBox = new BrariVanLabeledComboBox();
            this.startupModuleComboBox = new BrariVanLabeledComboBox();
            this.autoRefreshHomePageCheckBox = new BrariVanCheckBox();
            this.refreshInterval = new BrariVanLabeledNumericUpDown();
            this.dialogButtonBar1 = new DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.technicianBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // passwordPanel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.passwordPanel, 2);
            this.passwordPanel.DataBindings.Add(new System.Windows.Forms.Binding("Password", this.technicianBindingSource, "Password", true));
            this.passwordPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordPanel.Location = new System.Drawing.Point(0, 183);
            this.passwordPanel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            passwordConfirmTextBoxMetadata.ComponentName = "passwordConfirmTextBox";
            passwordConfirmTextBoxMetadata.Id = 4729;
            descriptionLabelMetadata.ComponentName = "descriptionLabel";
            descriptionLabelMetadata.Id = 4727;
            passwordTextBoxMetadata.ComponentName = "passwordTextBox";
            passwordTextBoxMetadata.Id = 4728;
            this.passwordPanel.MetadataIds.Add(passwordConfirmTextBoxMetadata);
            this.passwordPanel.MetadataIds.Add(descriptionLabelMetadata);
            this.passwordPanel.MetadataIds.Add(passwordTextBoxMetadata);
            this.passwordPanel.Name = "passwordPanel";
            this.passwordPanel.Password = "";
            this.passwordPanel.Size = new System.Drawing.Size(382, 117);
            this.passwordPanel.TabIndex = 7;
            this.passwordPanel.ConsolidateMetadataIds();
            // 
            // technicianBindingSource
            // 
            this.technicianBindingSource.DataSource = typeof(Technician);
            // 
            // dialogLabel
            // 
            this.dialogLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dialogLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.dialogLabel, 3);
            this.dialogLabel.IsRequired = false;
            this.dialogLabel.Location = new System.Drawing.Point(0, 0);
            this.dialogLabel.Margin = new System.Windows.Forms.Padding(0);
            this.dialogLabel.Name = "dialogLabel";
            this.dialogLabel.Size = new System.Drawing.Size(472, 13);
            this.dialogLabel.TabIndex = 0;
            // 
            // defaultLanguageButton
            // 
            this.defaultLanguageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.defaultLanguageButton.AutoSize = true;
            this.defaultLanguageButton.Location = new System.Drawing.Point(392, 36);
            this.defaultLanguageButton.Margin = new System.Windows.Forms.Padding(10, 10, 5, 0);
            this.defaultLanguageButton.Name = "defaultLanguageButton";
            this.defaultLanguageButton.Size = new System.Drawing.Size(75, 23);
            this.defaultLanguageButton.TabIndex = 2;
            this.defaultLanguageButton.Text = "Use Default";
            this.defaultLanguageButton.UseVisualStyleBackColor = true;
            this.defaultLanguageButton.Click += new System.EventHandler(this.OnDefaultLanguage);
            // 
            // languageComboBox
            // 
            this.languageComboBox.Caption = "";
            this.tableLayoutPanel1.SetColumnSpan(this.languageComboBox, 2);
            this.languageComboBox.DataSource = null;
            this.languageComboBox.DisplayMember = "LocalizedName";
            this.languageComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.languageComboBox.FormKey = null;
            this.languageComboBox.HasPaddingForErrorIcon = true;
            this.languageComboBox.Location = new System.Drawing.Point(0, 23);
            this.languageComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.Size = new System.Drawing.Size(382, 36);
            this.languageComboBox.TabIndex = 1;
            this.languageComboBox.SelectedIndexChanged += new System.EventHandler(this.languageComboBox_SelectedIndexChanged);
            // 
            // startupModuleComboBox
            // 
            this.startupModuleComboBox.Caption = "";
            this.tableLayoutPanel1.SetColumnSpan(this.startupModuleComboBox, 2);
            this.startupModuleComboBox.DataSource = null;
            this.startupModuleComboBox.DisplayMember = "LocalizedName";
            this.startupModuleComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.startupModuleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.startupModuleComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.startupModuleComboBox.FormKey = null;
            this.startupModuleComboBox.HasPaddingForErrorIcon = true;
            this.startupModuleComboBox.Location = new System.Drawing.Point(0, 69);
            this.startupModuleComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.startupModuleComboBox.Name = "startupModuleComboBox";
            this.startupModuleComboBox.Size = new System.Drawing.Size(382, 40);
            this.startupModuleComboBox.TabIndex = 3;
            this.startupModuleComboBox.ValueMember = "Name";
            // 
            // autoRefreshHomePageCheckBox
            // 
            this.autoRefreshHomePageCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.autoRefreshHomePageCheckBox.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.autoRefreshHomePageCheckBox, 2);
            this.autoRefreshHomePageCheckBox.Location = new System.Drawing.Point(0, 119);
            this.autoRefreshHomePageCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.autoRefreshHomePageCheckBox.Name = "autoRefreshHomePageCheckBox";
            this.autoRefreshHomePageCheckBox.Size = new System.Drawing.Size(362, 17);
            this.autoRefreshHomePageCheckBox.TabIndex = 4;
            this.autoRefreshHomePageCheckBox.Text = "Auto Refresh Home Page";
            this.autoRefreshHomePageCheckBox.UseVisualStyleBackColor = true;
            // 
            // refreshInterval
            // 
            this.refreshInterval.Caption = "minutes:";
            this.refreshInterval.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.refreshInterval.FormKey = null;
            this.refreshInterval.HasPaddingForErrorIcon = true;
            this.refreshInterval.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refreshInterval.Location = new System.Drawing.Point(26, 138);
            this.refreshInterval.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.refreshInterval.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.refreshInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refreshInterval.MinimumSize = new System.Drawing.Size(0, 35);
            this.refreshInterval.Name = "refreshInterval";
            this.refreshInterval.Size = new System.Drawing.Size(160, 35);
            this.refreshInterval.TabIndex = 5;
            this.refreshInterval.Text = "1";
            this.refreshInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dialogButtonBar1
            // 
            this.dialogButtonBar1.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar1.AutoSize = true;
            this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar1.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar1.FormDefaultButtons = true;
            this.dialogButtonBar1.Location = new System.Drawing.Point(10, 310);
            this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 3900;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 3902;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 3901;
            this.dialogButtonBar1.MetadataIds.Add(helpButtonMetadata);
            this.dialogButtonBar1.MetadataIds.Add(cancelButtonMetadata);
            this.dialogButtonBar1.MetadataIds.Add(acceptButtonMetadata);
            this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar1.Name = "dialogButtonBar1";
            this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar1.Size = new System.Drawing.Size(472, 43);
            this.dialogButtonBar1.TabIndex = 1;
            this.dialogButtonBar1.HelpButtonClick += new System.EventHandler(this.OnHelp);
            this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler(this.OnAccept);
            this.dialogButtonBar1.CancelButtonClick += new System.EventHandler(this.OnCancel);
            this.dialogButtonBar1.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.passwordPanel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.dialogLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.defaultLanguageButton, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.languageComboBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.startupModuleComboBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.autoRefreshHomePageCheckBox, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.refreshInterval, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(472, 300);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // UserPreferencesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 363);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar1);
            this.FormMetadataId = 3895;
            this.HelpContextId = 7;
            passwordPanelMetadata.ComponentName = "PasswordPanel";
            passwordPanelMetadata.MetadataIds.Add(passwordConfirmTextBoxMetadata);
            passwordPanelMetadata.MetadataIds.Add(descriptionLabelMetadata);
            passwordPanelMetadata.MetadataIds.Add(passwordTextBoxMetadata);
            passwordPanelMetadata.ThisComponent = this.passwordPanel;
            dialogLabelMetadata.ComponentName = "dialogLabel";
            dialogLabelMetadata.Id = 3896;
            dialogLabelMetadata.ThisComponent = this.dialogLabel;
            defaultLanguageButtonMetadata.ComponentName = "defaultLanguageButton";
            defaultLanguageButtonMetadata.Id = 3898;
            defaultLanguageButtonMetadata.ThisComponent = this.defaultLanguageButton;
            languageComboBoxMetadata.ComponentName = "BrariVanLabeledComboBox";
            languageComboBoxMetadata.Id = 3897;
            languageComboBoxMetadata.ThisComponent = this.languageComboBox;
            startupModuleComboBoxMetadata.ComponentName = "BrariVanLabeledComboBox";
            startupModuleComboBoxMetadata.Id = 3899;
            startupModuleComboBoxMetadata.ThisComponent = this.startupModuleComboBox;
            autoRefreshHomePageCheckBoxMetadata.ComponentName = "autoRefreshHomePageCheckBox";
            autoRefreshHomePageCheckBoxMetadata.Id = 4857;
            autoRefreshHomePageCheckBoxMetadata.ThisComponent = this.autoRefreshHomePageCheckBox;
            refreshIntervalMetadata.ComponentName = "BrariVanLabeledNumericUpDown";
            refreshIntervalMetadata.Id = 4858;
            refreshIntervalMetadata.ThisComponent = this.refreshInterval;
            dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar1;
            this.MetadataIds.Add(passwordPanelMetadata);
            this.MetadataIds.Add(dialogLabelMetadata);
            this.MetadataIds.Add(defaultLanguageButtonMetadata);
            this.MetadataIds.Add(languageComboBoxMetadata);
            this.MetadataIds.Add(startupModuleComboBoxMetadata);
            this.MetadataIds.Add(autoRefreshHomePageCheckBoxMetadata);
            this.MetadataIds.Add(refreshIntervalMetadata);
            this.MetadataIds.Add(dialogButtonBarMetadata);
            this.MinimumSize = new System.Drawing.Size(450, 390);
            this.Name = "UserPreferencesDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "UserPreferencesDialog";
            ((System.ComponentModel.ISupportInitialize)(this.technicianBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Orders modules by LocalizedName, ignoring case. If either argument is not an
        /// ApplicationModule, the pair compares as equal.
        /// </summary>
        private class ApplicationModuleComparer : IComparer
        {
            int IComparer.Compare(object x, object y)
            {
                ApplicationModule first = x as ApplicationModule;
                ApplicationModule second = y as ApplicationModule;

                if (first == null || second == null)
                    return 0;

                return string.Compare(first.LocalizedName, second.LocalizedName, true);
            }
        }

    }
}
