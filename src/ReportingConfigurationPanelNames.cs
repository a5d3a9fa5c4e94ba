/*
 * String names of the reporting configuration panels; each value matches its field name, and as
 * consts they are compiled into every caller.
 */
using System;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public static class ReportingConfigurationPanelNames
    {
        public const String ReportingLandingConfigurationPanel = "ReportingLandingConfigurationPanel";
        public const string ScheduledReportsPanel = "ScheduledReportsPanel";
        public const string ReportScheduleMonitorAutomatedSchedulePanel = "ReportScheduleMonitorAutomatedSchedulePanel";
        public const string ReportSchedulesPanel = "ReportSchedulesPanel" ;
    }
}
