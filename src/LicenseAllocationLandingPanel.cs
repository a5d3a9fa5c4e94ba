using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Landing panel of the licence allocation of the directory importer: links to the
    /// technician and user licence panels below it, and the charts of allocated, available and
    /// total licences (<see cref="LicenseAllocationPanel"/>).
    /// </summary>
    public class LicenseAllocationLandingPanel : LandingConfigurationPanel
    {
        #region Constants

        private const string PanelName = "LicenseAllocationLandingPanel";
        private const int PanelTitleMetadataId = 96035;
        private const int PanelDescriptionMetadataId = 96036;
        private const int PanelUsageDescriptionMetadataId = 3057;
        private const int PanelHelpContextId = 1160;

        #endregion

        #region Fields

        private readonly LicenseAllocationPanel _licenseAllocationPanel;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes the landing panel with the panels below it.
        /// </summary>
        /// <param name="childDescriptors">The technician and user licence panels.</param>
        public LicenseAllocationLandingPanel(ConfigurationPanelDescriptorCollection childDescriptors)
            : base(PanelName, AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId], PanelHelpContextId,
                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(PanelDescriptionMetadataId),
                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(PanelUsageDescriptionMetadataId),
                Resources.di_selection, Resources.di_selection_small, childDescriptors)
        {
            // Added after the landing layout, so it docks at the bottom and the layout fills the
            // rest.
            _licenseAllocationPanel = new LicenseAllocationPanel();
            _licenseAllocationPanel.Name = "licenseAllocationPanel";
            _licenseAllocationPanel.Dock = DockStyle.Bottom;
            Controls.Add(_licenseAllocationPanel);
        }

        #endregion

        #region Methods

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // The key is the factory's case for this panel; the factory hands the descriptor's
            // children to the constructor.
            return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
                PanelName, PanelTitleMetadataId, Resources.di_selection_small);
        }

        #endregion
    }
}
