/*
 * Panel for starting the user synch command, either from its own button or when a hosting wizard
 * calls StartProcess. PreBindPanelToData picks the description text by WizardMode and enables the
 * button only when synch is available. PostBindPanelToData then hides the button in wizard mode.
 * Both entry points run LaunchUserSynch, which reports the outcome through
 * FireProcessStoppedEvent.
 */
using System;
using System.ComponentModel;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class UserSynchConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        private const int PanelTitleMetadataId = 2107;
        /// <summary>
        /// Command result value that counts as success and lets the process continue.
        /// </summary>
        private const int MoveToNextPage = 1;
        private const int PanelHelpContextId = 1003;

        public UserSynchConfigurationPanel()
            : base()
        {
            InitializeComponent();

            Name = "UserSynchConfigurationPanel";

            _helpContextId = PanelHelpContextId;

            _largeImage = BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources._64___import_and_sync.ToBitmap();
            _smallIcon = BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources._64___import_and_sync_small_icon;
            _title = AdministrationAddIn.Instance.Localizer.GetLocalizedString(PanelTitleMetadataId);
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
                "UserSynchConfigurationPanel",
                PanelTitleMetadataId,
                Resources._64___import_and_sync_small_icon);
        }

        protected override void PreBindPanelToData()
        {
            if (WizardMode)
            {
                // Wizard mode swaps the description label to another metadata id; 2108 is the id
                // the designer registers for the label.
                SetMetadataId(userSynchDescLabel, 3605);
            }
            else
            {
                SetMetadataId(userSynchDescLabel, 2108);
            }

            // Availability is checked again on each bind, so the button follows the current state
            // of the synch service.
            _userSynchBrariVanButton.Enabled = RunUserSyncCommand.UserSyncIsAvailable();
        }

        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();

            // In wizard mode the button is hidden because the wizard starts the synch through
            // StartProcess instead.
            _userSynchBrariVanButton.Visible = !WizardMode;
        }

        #region IConfigurationPanel Members

        /// <summary>
        /// Save and Cancel are empty because this panel holds no editable settings.
        /// </summary>
        public void Save()
        {}

        public void Cancel()
        {}

        #endregion

        public override void StartProcess(object sender, System.ComponentModel.CancelEventArgs e)
        {
            base.StartProcess(sender, e);

            LaunchUserSynch();
        }

        private void userSynchBrariVanButton_Click(object sender, EventArgs e)
        {
            LaunchUserSynch();
        }

        private void LaunchUserSynch()
        {
            RunUserSyncCommand myCommand = new RunUserSyncCommand(null);

            try
            {
                using (BrariVan.Application.Framework.WinForms.WaitCursor waitCursor = new BrariVan.Application.Framework.WinForms.WaitCursor())
                {
                    myCommand.Execute(this, new UserSynchArgs(WizardMode));
                }
            }
            finally
            {
                // Runs in finally so the stopped event fires even if Execute throws; a Result of 1
                // passes true, any other value passes false.
                FireProcessStoppedEvent(Convert.ToInt32(myCommand.Result) == MoveToNextPage);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
