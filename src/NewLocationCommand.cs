/*
 * Creates a location named from EntityName and opens a LocationDialog for it. When the sender is a
 * ModuleSearchDialog, the dialog is shown modeless and the command ends without setting NewEntity,
 * NewEntityInfo or Cancel. From any other sender it is modal: OK stores the location and its
 * refreshed info, and anything else clears both and cancels. Authorization needs administrator
 * rights or the on-the-fly location operation.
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
    [CommandHandler("NewLocation")]
    public sealed class NewLocationCommand : CreateEntityCommand
    {
        #region Constructors

        public NewLocationCommand(ApplicationModule module) : base(module)
        {
        }

        #endregion

        #region Methods

        public override object Clone()
        {
            NewLocationCommand clone = new NewLocationCommand(Module);
            CloneProperties(clone);
            return clone;
        }
        #endregion

        #region Command Overrides
        #region ErrorCode

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.NewLocation; }
        }
        #endregion

        #region AuthorizeCommand

        protected override void AuthorizeCommand()
        {
            // Passes for an administrator or for a user granted AddOnTheFlyLocation.
            ValidateAdministratorAuthorizationOrOperation(AdministrationSecurableOperations.AddOnTheFlyLocation);
        }
        #endregion

        #region ExecuteCore

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Location location = new Location();
            location.Name = EntityName;

            // From a search dialog, the location dialog stays open independently, so it is not
            // disposed here and nothing is reported back.
            if (sender is ModuleSearchDialog)
            {
                LocationDialog locationDialog = new LocationDialog(location, EditableObjectChangeType.Created);
                locationDialog.Show();
            }
            else
            {
                using (LocationDialog locationDialog = new LocationDialog(location, EditableObjectChangeType.Created))
                {
                    // Blocks until the user closes the dialog.
                    DialogResult result = locationDialog.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        NewEntity = location;
                        // The location's Id is read only after OK, once the dialog is done with
                        // the object.
                        NewEntityInfo = RefreshInfoObject(location.Id);
                    }
                    else
                    {
                        NewEntity = null;
                        NewEntityInfo = null;
                        // Cancel marks the create as abandoned for the caller.
                        args.Cancel = true;
                    }
                }
            }
        }
        #endregion

        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            // Fetches the location's info object by id through the administration service.
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetLocationInfo(dbSession, Id);
        }

        #endregion
    }
}
