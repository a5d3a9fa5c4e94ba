/*
 * Runs an installer executable from the application's base directory with a migrate argument and
 * blocks until it exits. On success it stores the current UTC time in a configuration section,
 * saves it at once and flags the console for a restart. PreBindPanelToData loads the section, and
 * both ShowLastMigration and the click handler use that instance, so binding must happen before a
 * click. Save and Cancel do nothing because the click handler writes its own change.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Starts the migration of data from an earlier BrariVan! version. The migration itself is
    /// done by the database installer (DatabaseInstaller.exe beside the client); the panel starts
    /// it, waits for it and records the time of the last successful migration in the
    /// configuration section "DataMigration".
    /// </summary>
    public class DataMigrationConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constants

        private const string SectionName = "DataMigration";
        private const string LastMigrationParameter = "LastMigration";
        private const string DatabaseInstallerFileName = "DatabaseInstaller.exe";
        /// <summary>
        /// Passed as the only command-line argument to the installer.
        /// </summary>
        private const string MigrateArgument = "/migrate";

        private const int PanelTitleMetadataId = 96019;
        private const int DescriptionMetadataId = 96020;
        private const int StartButtonMetadataId = 96021;
        private const int LastMigrationMetadataId = 96022;
        private const int NeverMigratedMetadataId = 96023;
        private const int PanelHelpContextId = 1006;

        #endregion

        #region Fields

        private ConfigurationSection _configuration;
        private TableLayoutPanel _layoutPanel;
        private BrariVanLabel _descriptionLabel;
        private BrariVanButton _startButton;
        private BrariVanLabel _lastMigrationLabel;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="DataMigrationConfigurationPanel"/>.
        /// </summary>
        public DataMigrationConfigurationPanel()
        {
            InitializeComponent();
            Name = "DataMigrationConfigurationPanel";
            Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];
            _largeImage = Resources._65___data_migration.ToBitmap();
            _smallIcon = Resources._65___data_migration_small_icon;
            _helpContextId = PanelHelpContextId;
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // The key must stay equal to the Name set in the constructor.
            return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
                "DataMigrationConfigurationPanel", PanelTitleMetadataId, Resources._65___data_migration_small_icon);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The full path of the database installer that migrates the data.
        /// </summary>
        public static string DatabaseInstallerPath
        {
            // Built from the app domain's base directory, so the installer is looked for beside
            // the running client, whatever the current directory is.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DatabaseInstallerFileName); }
        }

        #endregion

        #region Data binding

        protected override void PreBindPanelToData()
        {
            // A fresh section is loaded on each bind. The label and the click handler read and
            // write this instance.
            _configuration = ConfigurationSection.Load(SectionName);
        }

        protected override void BindPanelToData()
        {
            ShowLastMigration();
        }

        private void ShowLastMigration()
        {
            string lastMigration = _configuration.GetStringParameterValue(LastMigrationParameter, true);
            DateTime date;
            // A missing, empty or unparsable value shows the never-migrated text. A value written
            // by the click handler ends in a UTC marker, so RoundtripKind parses it as UTC and
            // ToLocalTime shifts it to local time. The "f" format then gives the long date and
            // short time of the current culture.
            if (!string.IsNullOrEmpty(lastMigration)
                && DateTime.TryParse(lastMigration, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date))
            {
                _lastMigrationLabel.Text = string.Format(AdministrationAddIn.Instance.Localizer[LastMigrationMetadataId],
                    date.ToLocalTime().ToString("f"));
            }
            else
            {
                _lastMigrationLabel.Text = AdministrationAddIn.Instance.Localizer[NeverMigratedMetadataId];
            }
        }

        #endregion

        #region Event Handlers

        private void StartButton_Click(object sender, EventArgs e)
        {
            string installerPath = DatabaseInstallerPath;
            if (!File.Exists(installerPath))
            {
                TDE.ShowErrorDialog(AdministrationModuleErrorCode.UnableToLocateDatabaseInstallerEXE, installerPath);
                return;
            }

            int exitCode;
            // WaitForExit blocks the UI thread until the installer ends, so the wait cursor is the
            // only feedback during the migration.
            using (new WaitCursor())
            {
                using (Process migration = Process.Start(installerPath, MigrateArgument))
                {
                    migration.WaitForExit();
                    // ExitCode is read inside the using block, before the process object is
                    // disposed.
                    exitCode = migration.ExitCode;
                }
            }

            // Only exit code 0 counts as success. Any other code shows a generic error and records
            // no time.
            if (exitCode == 0)
            {
                // The migration changes the stored settings and base data, so the console asks
                // for a restart.
                _configuration.SetParameterValue(LastMigrationParameter, DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));
                // Saved immediately rather than in Save, which is empty.
                _configuration.SaveChanges();
                // Reloads the label from the value just written.
                ShowLastMigration();
                // Checked because the console reference can be null.
                if (AdministrationConsole != null)
                {
                    AdministrationConsole.NeedRestartForSettingToTakeEffect = true;
                }
            }
            else
            {
                TDE.ShowErrorDialog(AdministrationModuleErrorCode.UnknownPostBrariVanUpgradeError);
            }
        }

        #endregion

        #region IConfigurationPanel Members

        /// <summary>
        /// Explicit implementation that returns the control Name set in the constructor, which
        /// GetDescriptor's key must equal.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        /// <summary>
        /// The migration is saved when it runs; the panel has nothing else to save.
        /// </summary>
        public void Save()
        {
        }

        public void Cancel()
        {
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// _lastMigrationLabel gets no text or metadata id here; ShowLastMigration sets its text on
        /// each bind.
        /// </summary>
        private void InitializeComponent()
        {
            this._layoutPanel = new TableLayoutPanel();
            this._descriptionLabel = new BrariVanLabel();
            this._startButton = new BrariVanButton();
            this._lastMigrationLabel = new BrariVanLabel();
            this._layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _layoutPanel
            // 
            this._layoutPanel.ColumnCount = 1;
            this._layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._layoutPanel.Controls.Add(this._descriptionLabel, 0, 0);
            this._layoutPanel.Controls.Add(this._startButton, 0, 1);
            this._layoutPanel.Controls.Add(this._lastMigrationLabel, 0, 2);
            this._layoutPanel.Dock = DockStyle.Fill;
            this._layoutPanel.Name = "_layoutPanel";
            this._layoutPanel.RowCount = 3;
            // 
            // _descriptionLabel
            // 
            this._descriptionLabel.AutoSize = true;
            this._descriptionLabel.MaximumSize = new Size(450, 0);
            this._descriptionLabel.Margin = new Padding(0, 0, 0, 10);
            this._descriptionLabel.Name = "_descriptionLabel";
            this._descriptionLabel.Text = "Data migration";
            // 
            // _startButton
            // 
            this._startButton.AutoSize = true;
            this._startButton.Name = "_startButton";
            this._startButton.TabIndex = 0;
            this._startButton.Text = "Start Migration";
            this._startButton.Click += new EventHandler(this.StartButton_Click);
            // 
            // _lastMigrationLabel
            // 
            this._lastMigrationLabel.AutoSize = true;
            this._lastMigrationLabel.Margin = new Padding(0, 10, 0, 0);
            this._lastMigrationLabel.Name = "_lastMigrationLabel";
            // 
            // DataMigrationConfigurationPanel
            // 
            this.Controls.Add(this._layoutPanel);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.SetMetadataId(this._descriptionLabel, DescriptionMetadataId);
            this.SetMetadataId(this._startButton, StartButtonMetadataId);
            this.Size = new Size(460, 200);
            this._layoutPanel.ResumeLayout(false);
            this._layoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
