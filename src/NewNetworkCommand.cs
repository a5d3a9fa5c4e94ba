/*
 * Creates a network named from EntityName and always edits it in a modal NetworkDialog, whatever
 * the sender. On OK, the network and its refreshed info are exposed through NewEntity and
 * NewEntityInfo. Any other dialog result clears both and sets Cancel on the event args.
 * Authorization needs administrator rights or the on-the-fly network operation.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("NewNetwork")]
    public sealed class NewNetworkCommand : CreateEntityCommand
    {
        #region Constructors

        public NewNetworkCommand(ApplicationModule module) : base(module)
        {
        }

        #endregion

        #region Methods

        public override object Clone()
        {
            NewNetworkCommand clone = new NewNetworkCommand(Module);
            CloneProperties(clone);
            return clone;
        }
        #endregion

        #region Command Overrides

        #region ErrorCode

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.NewNetwork; }
        }
        #endregion

        #region AuthorizeCommand

        protected override void AuthorizeCommand()
        {
            // Passes for an administrator or for a user granted AddOnTheFlyNetwork.
            ValidateAdministratorAuthorizationOrOperation(AdministrationSecurableOperations.AddOnTheFlyNetwork);
        }
        #endregion

        #region ExecuteCore

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Network network = new Network();
            network.Name = EntityName;

            using (NetworkDialog networkDialog = new NetworkDialog(network, EditableObjectChangeType.Created))
            {
                // Blocks until the dialog closes; the dialog works on the network instance created
                // above.
                DialogResult result = networkDialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    NewEntity = network;
                    // The Id is read after OK, once the dialog has finished with the object.
                    NewEntityInfo = RefreshInfoObject(network.Id);
                }
                else
                {
                    NewEntity = null;
                    NewEntityInfo = null;
                    // Cancel tells the caller that no network was created.
                    args.Cancel = true;
                }
            }
        }
        #endregion

        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            // Fetches the network's info object by id through the administration service.
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetNetworkInfo(dbSession, Id);
        }

        #endregion
    }
}
