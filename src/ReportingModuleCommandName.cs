/*
 * Command names for the reporting module, each value equal to its field name. The first five match
 * the report commands that have menu keys, while select and the two schedule commands have no menu
 * key entries.
 */
using System;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// This class takes care of the module command names.
    /// </summary>
    public static class ReportingModuleCommandName
    {
        public const String PreviewReport = "PreviewReport";
        public const String ImportReport = "ImportReport";
        public const String DeleteReport = "DeleteReport";
        public const String ExportReport = "ExportReport";
        public const String PrintReport = "PrintReport";
        public const String SelectReport = "SelectReport";
        public const String NewReportSchedule = "NewReportSchedule";
        public const String OpenReportSchedule = "OpenReportSchedule";
    }
}
