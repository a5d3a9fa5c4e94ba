/*
 * Gives each report command a menu key string, a menu ID and a navigation bar ID, and names Ctrl+P
 * for print and Delete for delete. The print shortcut combines a key code with the Control
 * modifier flag by bitwise OR, as Windows Forms Keys values allow.
 */
using System;
using System.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// This class takes care of the menubar names.
    /// </summary>
    public static class ReportingMenuBarKeys
    {
        /// <summary>
        /// The File prefix groups preview, import, print and export; delete alone uses Edit.
        /// </summary>
        public const string PreviewReport = "File.PreviewReport";
        public const Int32 PreviewReportId = 4792;
        public const Int32 PreviewReportNavBarId = 3505;

        public const string ImportReport = "File.ImportReport";
        public const Int32 ImportReportId = 3511;
        public const Int32 ImportReportNavBarId = 3507;

        public const string PrintReport = "File.PrintReport";
        public const Int32 PrintReportId = 523;
        public const Int32 PrintReportNavBarId = 3506;

        public const string ExportReport = "File.ExportReport";
        public const Int32 ExportReportId = 3512;
        public const Int32 ExportReportNavBarId = 3508;

        public const string DeleteReport = "Edit.DeleteReport";
        public const Int32 DeleteReportId = 526;
        public const Int32 DeleteReportNavBarId = 3509;

        // Key that fires the command (Print)
        public const Keys PrintReportShortcutKeys = Keys.P | Keys.Control;

        // Key that fires the command (Delete)
        public const Keys DeleteReportShortcutKeys = Keys.Delete;
    }
}
