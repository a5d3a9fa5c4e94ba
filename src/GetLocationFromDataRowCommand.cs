/*
 * Handles the GetLocationFromDataRow command by loading the location that a data row refers to.
 * ExecuteCore casts Data to a BrariVanDataRow and reads the integer in the column named by
 * KeyField, which the constructor sets to "ID". It asks the administration service for that
 * location over a newly opened, connected session, closes the session, and leaves the LocationInfo
 * in Result.
 */
using BrariVan.Core.SystemLog;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("GetLocationFromDataRow")]
    public sealed class GetLocationFromDataRowCommand : GetEntityFromDataRowCommand
    {
        private const string KeyFieldName = "ID";

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.GetLocationFromDataRow; }
        }

        public GetLocationFromDataRowCommand(ApplicationModule module)
            : base(module)
        {
            // KeyField is a base property; setting it here fixes which column ExecuteCore reads.
            KeyField = KeyFieldName;
        }

        public LocationInfo Result
        {
            get { return (LocationInfo)_result; }
            set { _result = value; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Get the Data Row and from it extract the locations's Id
            BrariVanDataRow dataRow = (BrariVanDataRow)Data;
            // The cast throws unless the column holds an int, so rows without a numeric ID cannot
            // be used.
            int locationId = (int)dataRow[KeyField];

            // Get Location Info using the location's Id
            LocationInfo result = null;
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    result = AdministrationAddIn.Instance.AdministrationModule.Service.GetLocationInfo(dbSession, locationId);
                }
            }
            finally
            {
                // Always closes the session, including when the service call throws.
                dbSession.Close();
            }

            Result = result;
        }

        public override object Clone()
        {
            // A new instance on the same module, with base state copied by CloneProperties.
            GetLocationFromDataRowCommand result = new GetLocationFromDataRowCommand(Module);
            CloneProperties(result);

            return result;
        }
    }
}
