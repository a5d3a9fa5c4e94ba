/*
 * Handles the GetUserFromDataRow command, which resolves a data row to the user it describes. The
 * constructor points KeyField at the "USERID" column. ExecuteCore reads the user ID from the
 * BrariVanDataRow in Data, opens and connects a database session with TDE.Credentials, and asks
 * the administration service for that user. The finally block closes the session, and the UserInfo
 * found is stored in Result through the base _result field.
 */
using BrariVan.Core.SystemLog;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.Administration;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("GetUserFromDataRow")]
    public sealed class GetUserFromDataRowCommand : GetEntityFromDataRowCommand
    {
        private const string KeyFieldName = "USERID";

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.GetUserFromDataRow; }
        }

        public GetUserFromDataRowCommand(ApplicationModule module)
            : base(module)
        {
            // Sets the column used by ExecuteCore to find the user ID.
            KeyField = KeyFieldName;
        }

        public UserInfo Result
        {
            get { return (UserInfo)_result; }
            set { _result = value; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Get the Data Row and from it extract the user's Id
            BrariVanDataRow dataRow = (BrariVanDataRow)Data;
            // Throws if Data is not a BrariVanDataRow or the column value does not cast to int.
            int userId = (int)dataRow[KeyField];

            // Get User Info using the user's Id
            UserInfo result = null;
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                // Connect's return value replaces dbSession, so the finally block closes the
                // connected session once it exists.
                using (dbSession = dbSession.Connect())
                {
                    result = AdministrationAddIn.Instance.AdministrationModule.Service.GetUserInfo(dbSession, userId);
                }
            }
            finally
            {
                dbSession.Close();
            }

            Result = result;
        }

        public override object Clone()
        {
            // Copies the command's base state into a fresh instance bound to the same module.
            GetUserFromDataRowCommand result = new GetUserFromDataRowCommand(Module);
            CloneProperties(result);

            return result;
        }
    }
}
