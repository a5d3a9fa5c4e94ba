/*
 * Lets an administrator change the database password from a configuration panel. The password
 * group box stays disabled until the approval check box is ticked. Any edit in the password panel
 * marks this panel dirty. Save then sends the new password through the security component once per
 * distinct connection user and stores an encrypted copy in the legacy configuration. It then
 * persists the connection settings and ends the process. PreBindPanelToData loads the legacy
 * configuration, and ChangePassword reads it, so that load has to happen before Save.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Utility.Common;
using BrariVan.Utility.Encryption;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Configuration panel for changing the database password.
    /// </summary>
    public class ChangeDBPasswordConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        private const int PanelTitleMetadataId = 4730;
        private const int PanelHelpContextId = 1005;

        /// <summary>
        /// Loaded in PreBindPanelToData. ChangePassword reads its DBUser, and
        /// WritePasswordToLegacyConfiguration writes the encrypted password into it.
        /// </summary>
        private BrariVan.Business.Administration.LegacyConfiguration _legacyConfiguration;

        private System.ComponentModel.IContainer components;

        private BrariVanGroupBox passwordGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel warningLabel;
        private BrariVanCheckBox approveCheckBox;
        private BrariVanLabel checkBoxLabel;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private PasswordPanel passwordPanel;
        #region Construcors

        public ChangeDBPasswordConfigurationPanel()
            : base()
        {
            InitializeComponent();

            // This subscription is what makes Save do anything, since within this class it is the
            // only path that sets IsDirty.
            this.passwordPanel.PropertyChanged += new PropertyChangedEventHandler(passwordPanel_PropertyChanged);

            this.Name = "ChangeDBPasswordConfigurationPanel";
            this.Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];
            this.SmallIcon = BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources._67___setup_credentials_small_icon;
            this.LargeImage = BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources._67___setup_credentials.ToBitmap();

            this._helpContextId = PanelHelpContextId;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Uses the same panel name and title metadata id as the constructor, so the descriptor and
        /// the built panel agree.
        /// </summary>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor
                (AdministrationConfigurationPanelFactory.Instance,
                "ChangeDBPasswordConfigurationPanel",
                PanelTitleMetadataId,
                BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources._67___setup_credentials_small_icon);
        }

        #region Overridden Methods

        protected override void PreBindPanelToData()
        {
            this._legacyConfiguration = BrariVan.Business.Administration.Administration.ConfigurationManager.LegacyConfiguration;
        }
        #endregion

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        public void Save()
        {
            // Without a password edit the flag stays false and Save writes nothing.
            if (this.IsDirty)
            {
                string rawPassword = this.passwordPanel.Password;
                ChangePassword(rawPassword);
                this.DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
            }
        }

        /// <summary>
        /// Write the ChangeDBPassword key and set encrypted password value
        /// </summary>
        /// <param name="rawPassword"></param>
        private void WritePasswordToLegacyConfiguration(string rawPassword)
        {
            // Only the encrypted form is stored, and the legacy configuration is saved immediately
            // rather than with the connection settings.
            this._legacyConfiguration.DBPassword = BrariVan.Utility.Encryption.ComponentEncryption.EncryptData(this.passwordPanel.Password);

            this._legacyConfiguration.SaveChanges();
        }

        /// <summary>
        /// Calls the BrariVan Security component to change the database password and also WritePasswordToLegacyConfiguration.
        /// </summary>
        private void ChangePassword(string rawPassword)
        {
            // Ensures each database user's password is changed only once, even when several
            // connections share that user. For example, connections A and B both using user "svc"
            // produce one ChangeDatabasePassword call, yet both connections receive the new
            // password. Contains compares case-sensitively here.
            Collection<string> changedUsers = new Collection<string>();
            ConnectionInformationConfiguration configuration = DataAccess.ConfigurationManager.ConnectionInformationConfiguration;
            ConnectionInformationDictionary connections = configuration.Connections;

            try
            {
                using (BrariVan.Core.Security.Security security = SecurityFactory.GetInstance())
                {
                    foreach (ConnectionInformation connection in connections.Values)
                    {
                        if (changedUsers.Contains(connection.User) == false)
                        {
                            security.ChangeDatabasePassword(TDE.Credentials, connection, rawPassword);

                            // This comparison ignores case, unlike the changedUsers checks.
                            if (this._legacyConfiguration.DBUser.ToLower() == connection.User.ToLower())
                            {
                                WritePasswordToLegacyConfiguration(rawPassword);
                            }

                            changedUsers.Add(connection.User);
                        }

                        // Runs for every connection, including users skipped as already changed,
                        // so every stored connection ends up with the new password.
                        connection.Password = rawPassword;
                    }

                    // Covers a legacy user that matched no connection user exactly. Because this
                    // check is case-sensitive, a user matched earlier only by case-insensitive
                    // comparison is written a second time.
                    if (changedUsers.Contains(this._legacyConfiguration.DBUser) == false)
                    {
                        WritePasswordToLegacyConfiguration(rawPassword);
                    }
                }
            }
            finally
            {
                // Runs even if a security call throws, so connections updated before the failure
                // keep the new password on disk. The exception still propagates and the exit below
                // is skipped.
                configuration.Connections = connections;
                configuration.SaveChanges();
            }

            // Terminates the whole process with exit code 0 once every password has been changed.
            // Nothing after the ChangePassword call in Save runs.
            Environment.Exit(0);
        }
        #endregion

        #region ICancellable Members

        public void Cancel() { }
        #endregion
        #endregion

        #region Private Methods

        private void passwordPanel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raising the change event before setting the dirty flag tells the host about every
            // keystroke-level edit.
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
            this.IsDirty = true;
        }

        private void approveCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts the group box disabled. Ticking enables password entry, and
            // unticking disables it again.
            passwordGroupBox.Enabled = approveCheckBox.Checked;
        }
        #endregion

        #region Component Infrastructure
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.passwordGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.passwordPanel = new BrariVan.Application.TechnicianClient.AddIn.Administration.PasswordPanel();
            this.warningLabel = new BrariVanLabel();
            this.approveCheckBox = new BrariVanCheckBox();
            this.checkBoxLabel = new BrariVanLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.passwordGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // brariVanGroupBox
            // 
            tableLayoutPanel1.SetColumnSpan(this.passwordGroupBox, 2);
            this.passwordGroupBox.Controls.Add(this.passwordPanel);
            this.passwordGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.passwordGroupBox.Enabled = false;
            this.passwordGroupBox.Location = new System.Drawing.Point(0, 47);
            this.passwordGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.passwordGroupBox.Name = "brariVanGroupBox";
            this.passwordGroupBox.Size = new System.Drawing.Size(447, 160);
            this.passwordGroupBox.TabIndex = 2;
            this.passwordGroupBox.TabStop = false;
            this.passwordGroupBox.Text = "brariVanGroupBox1";
            // 
            // passwordPanel
            // 
            this.passwordPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordPanel.Location = new System.Drawing.Point(3, 16);
            this.passwordPanel.Margin = new System.Windows.Forms.Padding(0);

            metadataLeaf1.ComponentName = "passwordConfirmTextBox";
            metadataLeaf1.Id = 4733;
            this.passwordPanel.MetadataIds.Add(metadataLeaf1);
            metadataLeaf2.ComponentName = "descriptionLabel";
            metadataLeaf2.Id = 4732;
            this.passwordPanel.MetadataIds.Add(metadataLeaf2);
            metadataLeaf3.ComponentName = "passwordTextBox";
            metadataLeaf3.Id = 4731;
            this.passwordPanel.MetadataIds.Add(metadataLeaf3);

            this.passwordPanel.Name = "passwordPanel";
            this.passwordPanel.Padding = new System.Windows.Forms.Padding(10);
            this.passwordPanel.Password = "";
            this.passwordPanel.Size = new System.Drawing.Size(441, 141);
            this.passwordPanel.TabIndex = 2;
            this.passwordPanel.ConsolidateMetadataIds();
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(this.warningLabel, 2);
            this.warningLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warningLabel.Location = new System.Drawing.Point(0, 0);
            this.warningLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(462, 13);
            this.warningLabel.TabIndex = 0;
            this.warningLabel.Text = "brariVanLabel1";
            // 
            // approveCheckBox
            // 
            this.approveCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.approveCheckBox.AutoSize = true;
            this.approveCheckBox.Location = new System.Drawing.Point(0, 23);
            this.approveCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.approveCheckBox.Name = "approveCheckBox";
            this.approveCheckBox.Size = new System.Drawing.Size(15, 14);
            this.approveCheckBox.TabIndex = 1;
            this.approveCheckBox.UseVisualStyleBackColor = true;
            this.approveCheckBox.CheckedChanged += new System.EventHandler(this.approveCheckBox_CheckedChanged);
            // 
            // checkBoxLabel
            // 
            this.checkBoxLabel.AutoSize = true;
            this.checkBoxLabel.Location = new System.Drawing.Point(38, 13);
            this.checkBoxLabel.Name = "checkBoxLabel";
            this.checkBoxLabel.Size = new System.Drawing.Size(0, 13);
            this.checkBoxLabel.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.passwordGroupBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.warningLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.approveCheckBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxLabel, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(467, 257);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // ChangeDBPasswordConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);

            metadataLeaf4.ComponentName = "passwordGroupBox";
            metadataLeaf4.Id = 4829;
            metadataLeaf4.ThisComponent = this.passwordGroupBox;
            this.MetadataIds.Add(metadataLeaf4);
            metadataContainer1.ComponentName = "PasswordPanel";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.ThisComponent = this.passwordPanel;
            this.MetadataIds.Add(metadataContainer1);
            metadataLeaf5.ComponentName = "warningLabel";
            metadataLeaf5.Id = 4827;
            metadataLeaf5.ThisComponent = this.warningLabel;
            this.MetadataIds.Add(metadataLeaf5);
            metadataLeaf6.ComponentName = "approveCheckBox";
            metadataLeaf6.Id = -1;
            metadataLeaf6.ThisComponent = this.approveCheckBox;
            this.MetadataIds.Add(metadataLeaf6);
            metadataLeaf7.ComponentName = "checkBoxLabel";
            metadataLeaf7.Id = 4828;
            metadataLeaf7.ThisComponent = this.checkBoxLabel;
            this.MetadataIds.Add(metadataLeaf7);
            this.MinimumSize = new System.Drawing.Size(336, 129);
            this.Name = "ChangeDBPasswordConfigurationPanel";
            this.Size = new System.Drawing.Size(467, 257);
            ConsolidateMetadataIds();
            this.passwordGroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
