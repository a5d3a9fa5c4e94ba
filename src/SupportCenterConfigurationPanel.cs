/*
 * A configuration panel showing support-center text and a button that runs the module's
 * DisplaySupportCenter command. The constructor fills the base panel's image, icon, help id and
 * localized title. GetDescriptor describes the same panel to the factory by name, title id and
 * small icon. Save and Cancel are empty, so the panel changes no settings.
 */
using System;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class SupportCenterConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        /// <summary>
        /// Used both for the title lookup in the constructor and by GetDescriptor, so both show the
        /// same localized title.
        /// </summary>
        private const int PanelTitleMetadataId = 2289;
        private const int PanelHelpContextId = 1004;

        public SupportCenterConfigurationPanel()
        {
            InitializeComponent();
            // Set explicitly because IConfigurationPanel.Name returns base.Name. It matches the
            // panel name passed in GetDescriptor.
            this.Name = "SupportCenterConfigurationPanel";
            _largeImage = BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources._70___support_center.ToBitmap();
            _smallIcon = BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources._70___support_center_small_icon;
            _helpContextId = PanelHelpContextId;
            _title = AdministrationAddIn.Instance.Localizer.GetLocalizedString(PanelTitleMetadataId, LocalizerDataType.UserInterface);
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
                "SupportCenterConfigurationPanel", PanelTitleMetadataId,
                BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources._70___support_center_small_icon);
        }

        private void supportCenterBrariVanButton_Click(object sender, EventArgs e)
        {
            // The command is looked up by key on each click and executed with a null argument.
            AdministrationAddIn.Instance.AdministrationModule.Commands["DisplaySupportCenter"].Execute(null);

        }

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            get
            {
                return base.Name;
            }
        }

        public void Save()
        {

        }

        public void Cancel()
        {

        }
        #endregion
    }
}
