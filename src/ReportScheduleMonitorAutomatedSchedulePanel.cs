using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Core.ServiceManagement;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Schedule panel of the report schedule monitor, which sends the scheduled reports: the same
    /// page as the system health monitor's schedule, for this monitor.
    /// </summary>
    public class ReportScheduleMonitorAutomatedSchedulePanel : SystemHealthMonitorAutomatedSchedulePanel
    {
        #region Constants

        private const int PanelDescriptionMetadataId = 96003;
        private const int PanelHelpContextId = 12010;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="ReportScheduleMonitorAutomatedSchedulePanel"/>.
        /// </summary>
        public ReportScheduleMonitorAutomatedSchedulePanel()
            : base("ReportScheduleMonitorAutomatedSchedulePanel", ServicesNames.ReportScheduleMonitor, PanelDescriptionMetadataId, PanelHelpContextId)
        {
        }

        internal static new ConfigurationPanelDescriptor GetDescriptor()
        {
            // The key must stay equal to the Name set in the constructor.
            return new ConfigurationPanelDescriptor(ReportingConfigurationPanelFactory.Instance,
                "ReportScheduleMonitorAutomatedSchedulePanel", PanelTitleMetadataId, Resources.automated_schedule_small);
        }

        #endregion
    }
}
