/*
 * Builds the reporting area's configuration panels from a descriptor, choosing the panel by its
 * PanelName. A single factory is created lazily on first access to Instance. The two landing
 * panels are assembled from the descriptor's name, title, small icon and child descriptors, plus a
 * help context id, localized description and usage texts, and a large icon from resources. The
 * schedule monitor and schedule list panels are created with no arguments. Any other name throws
 * NotSupportedException, so a new panel must be added to the switch before it can be requested.
 */
#region

using BrariVan.Application.Framework.WinForms;

#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class ReportingConfigurationPanelFactory : ConfigurationPanelFactory
    {
        #region Field(s)

        /// <summary>
        /// The singleton instance of the ReportingConfigurationPanelFactory.
        /// </summary>
        private static ReportingConfigurationPanelFactory _instance;

        /// <summary>
        /// The HelpContextID for the ReportingLandingPanel 
        /// </summary>
        private const int ReportingLandingPanelHelpContextID = 12000;
        /// <summary>
        /// Localizer label id for the reporting landing panel's description.
        /// </summary>
        private const int PanelDescriptionMetaDataID = 9042;
        /// <summary>
        /// Localizer label id for the usage text. CreateScheduledReportsPanel uses it too, so both
        /// landing panels show the same usage text.
        /// </summary>
        private const int PanelUsageDescriptionMetaDataID = 3057;

        /// <summary>
        /// The HelpContextId for the ScheduledReportsPanel
        /// </summary>
        private const int ScheduledReportsPanelHelpContextID = 12005;
        /// <summary>
        /// Localizer label id for the scheduled reports panel's description.
        /// </summary>
        private const int ScheduledReportsPanelDescriptionMetadataId = 9043;
        private const int ScheduledReportsPanelUsageDescriptionMetadataId = 3057;

        #endregion

        #region Constructors

        /// <summary>
        /// Private constructor to initialize the Singleton
        /// </summary>
        private ReportingConfigurationPanelFactory()
        {
        }

        #endregion

        #region Property Access Methods

        /// <summary>
        /// Singleton instance of the ReportingConfigurationPanelFactory.
        /// </summary>
        internal static ReportingConfigurationPanelFactory Instance
        {
            // The first access creates the factory, and every later access returns that same
            // instance.
            get { return _instance ?? (_instance = new ReportingConfigurationPanelFactory()); }
        }

        #endregion

        #region Methods

        #region Public Methods

        public override IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            IConfigurationPanel panel;

            // Names are matched by exact, case-sensitive string comparison.
            switch (configurationPanelDescriptor.PanelName)
            {
                case "ReportingLandingConfigurationPanel":
                    {
                        panel = CreateReportingLandingConfigurationPanel(configurationPanelDescriptor);
                        break;
                    }

                case "ScheduledReportsPanel":
                    {
                        panel = CreateScheduledReportsPanel(configurationPanelDescriptor);
                        break;
                    }

                case "ReportScheduleMonitorAutomatedSchedulePanel":
                    {
                        panel = new ReportScheduleMonitorAutomatedSchedulePanel();
                        break;
                    }

                case "ReportSchedulesPanel":
                    {
                        panel = new ReportSchedulesPanel();
                        break;
                    }

                default:
                    throw new System.NotSupportedException("Unknown panel name: " +
                                                           configurationPanelDescriptor.PanelName);
            }

            return panel;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the scheduled reports landing panel with help context 12005, its own description
        /// label, the shared usage label and the ScheduledReports_48x48 image. The descriptor's
        /// children are passed through.
        /// </summary>
        private IConfigurationPanel CreateScheduledReportsPanel(
            ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName,
                                                 configurationPanelDescriptor.Title,
                                                 ScheduledReportsPanelHelpContextID,
                                                 AdministrationAddIn.Instance.Localizer.GetLabelLocalized(
                                                     ScheduledReportsPanelDescriptionMetadataId), AdministrationAddIn.Instance.Localizer.GetLabelLocalized(PanelUsageDescriptionMetaDataID),
                                                 Properties.Resources.ScheduledReports_48x48,
                                                 configurationPanelDescriptor.SmallIcon,
                                                 configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// Builds the reporting landing panel with help context 12000, its description label, the
        /// shared usage label and the Reports image. It otherwise matches
        /// CreateScheduledReportsPanel.
        /// </summary>
        private IConfigurationPanel CreateReportingLandingConfigurationPanel(
            ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName,
                                                 configurationPanelDescriptor.Title, ReportingLandingPanelHelpContextID,
                                                 AdministrationAddIn.Instance.Localizer.GetLabelLocalized(
                                                     PanelDescriptionMetaDataID),
                                                 AdministrationAddIn.Instance.Localizer.GetLabelLocalized(PanelUsageDescriptionMetaDataID),
                                                 Properties.Resources.Reports,
                                                 configurationPanelDescriptor.SmallIcon,
                                                 configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        #endregion

        #endregion
    }
}
