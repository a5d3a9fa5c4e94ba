using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.AOM.Helpers;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Core.Configuration;
using BrariVan.Utility.Common.Logging;
using BrariVan.Core.ServiceManagement;
using BrariVan.Utility.Common;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class AdministrationModule : ApplicationModule
    {
        #region Public methods
        /// <summary>
        /// This method retrieves a string of the metadataId supplied from the database.
        /// </summary>
        /// <param name="metadataId"></param>
        /// <returns></returns>
        public static string GetMetaString(int metadataId)
        {
            // The label comes from the add-in singleton's localizer, so the add-in instance must
            // already exist.
            return AdministrationAddIn.Instance.Localizer.GetLabelLocalized(metadataId);
        }

        /// <summary>
        /// Retrieves a given service status variable's value.
        /// </summary>
        /// <param name="monitorName">The name of the monitor.</param>
        /// <param name="variableName">The name of the variable.</param>
        /// <returns>The value, or null if not retrieved.</returns>
        private static string GetServiceStatusVariable(string monitorName, string variableName)
        {
            string value = null;

            // A null or empty variable name returns null without contacting the service.
            if (!string.IsNullOrEmpty(variableName))
            {
                using (BrariVan.Core.ServiceManagement.ServiceManagement svcMgmt = ServiceManagementFactory.GetInstance(TDE.Credentials))
                {
                    try
                    {
                        StatusValueCollection statusValues = svcMgmt.GetServiceStatusValues(monitorName);
                        // The first entry with a matching name and a non-empty value wins. Entries
                        // with empty values are skipped, not returned.
                        StatusValue timestampVar = statusValues.Find(sv => sv.Name == variableName && !ValueUtility.IsEmptyOrNullString(sv.Value));
                        if (timestampVar != null)
                        {
                            value = timestampVar.Value;
                        }
                    }
                    catch (Exception e)
                    {
                        // Failures are logged and swallowed, so callers see null both when a value
                        // is missing and when an error occurred.
                        Log.Error(e, "Could not retrieve value for service status variable '{0}'.", variableName);
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Retrieves the last time a system health monitor cycled.
        /// </summary>
        /// <param name="monitorName">The system health monitor name to retrieve the date from.</param>
        /// <returns>Null if it could not find the value or the last time it ran.</returns>
        internal static DateTime? GetLastMonitorCycleDateTime(string monitorName)
        {
            DateTime? lastCycleDateTime = null;
            // The stored value is UTC text. It is parsed in the default string format and
            // converted to local time below, so a text such as 2024-01-01 12:00 UTC becomes 07:00
            // at UTC-5.
            string monitorLastTimeStampString = GetServiceStatusVariable(monitorName, "Last monitor cycle time (UTC)");
            DateTime monitorLastTimestampUTC;
            // Null is returned for empty text and for text that cannot be parsed.
            if (ValueUtility.IsNotEmptyOrNullString(monitorLastTimeStampString) && DateUtility.TryGetFromDefaultString(monitorLastTimeStampString, out monitorLastTimestampUTC))
            {
                lastCycleDateTime = monitorLastTimestampUTC.ToLocalTime();
            }
            return lastCycleDateTime;
        }

        #endregion
    }
}
