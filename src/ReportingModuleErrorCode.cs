/*
 * Defines the reporting module's error codes as fixed instances of a sealed ErrorCode subclass,
 * each with a default message attribute.
 */
using System;

using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Closed set of error codes for the reporting module: each public static field is one code,
    /// in the form "Module.Reporting.NNN", with its default message.
    /// </summary>
    public sealed class ReportingModuleErrorCode : ErrorCode
    {
        /// <summary>
        /// With the private constructor, the static fields below are the only instances.
        /// </summary>
        private ReportingModuleErrorCode(String code) : base(code) { } // Private, no inherit

        /// <summary>
        /// Messages with {0} take one formatting argument; ImportReport, NewReportSchedule,
        /// OpenReportSchedule and SelectReport take none.
        /// </summary>
        [DefaultErrorMessage("Error exporting report {0}")]
        public static readonly ReportingModuleErrorCode ExportReport = new ReportingModuleErrorCode("Module.Reporting.001");

        [DefaultErrorMessage("Error deleting report {0}")]
        public static readonly ReportingModuleErrorCode DeleteReport = new ReportingModuleErrorCode("Module.Reporting.002");

        [DefaultErrorMessage("Error importing report")]
        public static readonly ReportingModuleErrorCode ImportReport = new ReportingModuleErrorCode("Module.Reporting.003");

        [DefaultErrorMessage("Error creating report schedule")]
        public static readonly ReportingModuleErrorCode NewReportSchedule = new ReportingModuleErrorCode("Module.Reporting.004");

        [DefaultErrorMessage("Error opening report schedule")]
        public static readonly ReportingModuleErrorCode OpenReportSchedule = new ReportingModuleErrorCode("Module.Reporting.005");

        [DefaultErrorMessage("Error previewing report {0}")]
        public static readonly ReportingModuleErrorCode PreviewReport = new ReportingModuleErrorCode("Module.Reporting.006");

        [DefaultErrorMessage("Error printing report {0}")]
        public static readonly ReportingModuleErrorCode PrintReport = new ReportingModuleErrorCode("Module.Reporting.007");

        [DefaultErrorMessage("Error selecting report")]
        public static readonly ReportingModuleErrorCode SelectReport = new ReportingModuleErrorCode("Module.Reporting.008");
    }
}
