/*
 * Wraps two database calls for the guided-task feature. Each call opens a DBSession from the
 * current credentials, connects it, calls the administration module's service, and closes the
 * session in a finally block. Reading the current technician's logs turns any failure into an
 * error dialog, a log entry and an empty collection. Resetting a technician's progress runs under
 * a wait cursor and only logs failures.
 */
using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Utility.Common.Logging;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using System.Net.Mail;
using System.Resources;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class ExperienceCommon
    {
        public static GuidedTaskLogCollection GetGuidedTaskLogsForCurrentTechnician()
        {
            // Stays null only if the service call itself returns null; the catch block replaces it
            // with an empty collection, so callers still get something to enumerate after a
            // failure.
            GuidedTaskLogCollection guidedTaskLogs = null;
            DBSession session = DBSession.OpenNew(TDE.Credentials);

            try
            {
                using (session = session.Connect())
                {
                    guidedTaskLogs = AdministrationAddIn.Instance.AdministrationModule.Service.GetGuidedTaskLogsByTechnicianId(session, TDE.Session.ClientIdentifier);
                }
            }
            catch (Exception err)
            {
                TDE.ShowErrorDialog(err, ExperienceModuleErrorCode.RetreiveGuidedTaskLogs);
                Log.Error(err, "Failed to retrieve guided task logs for technician with technicianId: {0}", TDE.Session.ClientIdentifier);
                guidedTaskLogs = new GuidedTaskLogCollection();
            }
            finally
            {
                session.Close();
            }
            
            return guidedTaskLogs;
        }
        
        public static void ResetGuidedTaskProgressForTechnician(int technicianId)
        {
            using (new WaitCursor())
            {
                DBSession session = DBSession.OpenNew(TDE.Credentials);
                // No dialog is shown here: a failed reset is only written to the log and the
                // method returns normally, so callers cannot tell that it failed.
                try
                {
                    using (session = session.Connect())
                    {
                        AdministrationAddIn.Instance.AdministrationModule.Service.ResetGuidedTaskProgressForTechnician(TDE.Credentials, technicianId);
                    }
                }
                catch (Exception err)
                {
                    Log.Error(err, "Error resetting guided task progress for technician.: {0}", technicianId);
                }
                finally
                {
                    session.Close();
                }
            }
        }

    }
}
