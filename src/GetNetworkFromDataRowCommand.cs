/*
 * Loads the network summary for the grid row held in Data, using the row's ID column as the key.
 * It opens its own database session from the current credentials, asks the administration service
 * for the network and stores it in Result, so Data must be a BrariVanDataRow whose ID holds a
 * boxed int before execution.
 */
using System.Windows.Forms;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ServiceDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// GetNetworkFromDataRow
    /// </summary>
    [CommandHandler("GetNetworkFromDataRow")]
    public sealed class GetNetworkFromDataRowCommand : GetEntityFromDataRowCommand
    {
        private const string KeyFieldName = "ID";

        protected override ErrorCode ErrorCode
        {
            get
            {
                return AdministrationModuleErrorCode.GetNetworkFromDataRow;
            }
        }

        public GetNetworkFromDataRowCommand(ApplicationModule module) : base(module)
        {
            // KeyField is fixed at construction, so every instance and every clone reads the ID
            // column.
            base.KeyField = KeyFieldName;
        }
       
        public NetworkInfo Result
        {
            get
            {
                return (NetworkInfo)_result;
            }
            set
            {
                _result = value;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            BrariVanDataRow row = (BrariVanDataRow)this.Data;
            // A missing column or a value that is not an int throws here, before any session is
            // opened.
            int networkId = (int)row[base.KeyField];
            NetworkInfo network = null;
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);

            try
            {
                // Connect returns the session that is used and disposed, and that same reference
                // is the one the finally block closes.
                using (dbSession = dbSession.Connect())
                {
                    network = AdministrationAddIn.Instance.AdministrationModule.Service.GetNetworkInfo(dbSession, networkId);
                }
            }
            finally
            {
                dbSession.Close();
            }

            this.Result = network;
        }
        public override object Clone()
        {
            GetNetworkFromDataRowCommand newCommand = new GetNetworkFromDataRowCommand(this.Module );
            CloneProperties(newCommand);
            return newCommand;
        }
    }
}
