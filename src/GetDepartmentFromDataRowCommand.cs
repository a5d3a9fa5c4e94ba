/*
 * Handles the GetDepartmentFromDataRow command by turning a selected data row into a department
 * record. The constructor names the key column, and ExecuteCore reads that column's integer ID
 * from the row held in Data. It then fetches the department through the administration service
 * over a fresh database session and stores it in Result, which is backed by the base class's
 * _result field.
 */
using BrariVan.Core.SystemLog;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.Administration;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("GetDepartmentFromDataRow")]
    public sealed class GetDepartmentFromDataRowCommand : GetEntityFromDataRowCommand
    {
        /// <summary>
        /// Column read from the row in ExecuteCore; the constructor copies it into KeyField.
        /// </summary>
        private const string KeyFieldName = "DEPT_ID";

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.GetDepartmentFromDataRow; }
        }

        public GetDepartmentFromDataRowCommand(ApplicationModule module)
            : base(module)
        {
            KeyField = KeyFieldName;
        }

        /// <summary>
        /// The getter casts _result, so a null _result gives null and a value of another type
        /// throws.
        /// </summary>
        public DepartmentInfo Result
        {
            get { return (DepartmentInfo)_result; }
            set { _result = value; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Get the Data Row and from it extract the department's Id
            BrariVanDataRow dataRow = (BrariVanDataRow)Data;
            // Data must be a BrariVanDataRow and the key column's value must cast to int, or
            // execution throws here.
            int departmentId = (int)dataRow[KeyField];

            // Get Department Info using the department's Id
            DepartmentInfo result = null;
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    result = AdministrationAddIn.Instance.AdministrationModule.Service.GetDepartmentInfo(dbSession, departmentId);
                }
            }
            finally
            {
                // Runs on success or failure; if Connect throws, dbSession still holds the session
                // from OpenNew, so that session is the one closed.
                dbSession.Close();
            }

            Result = result;
        }

        public override object Clone()
        {
            GetDepartmentFromDataRowCommand result = new GetDepartmentFromDataRowCommand(Module);
            CloneProperties(result);

            return result;
        }
    }
}
