/*
 * Creates a department number from the typed-in EntityName, which goes into the Number field
 * rather than a name. A DepartmentNumberDialog then always opens modally, whatever the sender. On
 * OK, the new object and its refreshed info become NewEntity and NewEntityInfo; any other result
 * clears both and sets Cancel. Authorization needs administrator rights or the on-the-fly
 * department-number operation.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.ClientCaching;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("NewDepartmentNumber")]
    public sealed class NewDepartmentNumberCommand : CreateEntityCommand
    {
        #region Constructors

        public NewDepartmentNumberCommand(ApplicationModule module) : base(module)
        {
        }

        #endregion

        #region Methods

        public override object Clone()
        {
            NewDepartmentNumberCommand clone = new NewDepartmentNumberCommand(Module);
            CloneProperties(clone);
            return clone;
        }
        #endregion

        #region Command Overrides

        #region ErrorCode

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.NewDepartmentNumber; }
        }
        #endregion

        #region AuthorizeCommand

        protected override void AuthorizeCommand()
        {
            // Passes for an administrator or for a user granted AddOnTheFlyDepartmentNumber.
            ValidateAdministratorAuthorizationOrOperation(AdministrationSecurableOperations.AddOnTheFlyDepartmentNumber);
        }
        #endregion

        #region ExecuteCore

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            DepartmentNumber departmentNumber = new DepartmentNumber();
            // EntityName is the text the user typed, used here as the number itself.
            departmentNumber.Number = EntityName;

            using (DepartmentNumberDialog departmentNumberDialog = new DepartmentNumberDialog(departmentNumber,
                EditableObjectChangeType.Created))
            {
                // Blocks until the dialog closes; the dialog edits the departmentNumber instance
                // created above.
                DialogResult result = departmentNumberDialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    NewEntity = departmentNumber;
                    // The Id is read after OK, so it reflects whatever the dialog left on the
                    // object.
                    NewEntityInfo = RefreshInfoObject(departmentNumber.Id);
                }
                else
                {
                    NewEntity = null;
                    NewEntityInfo = null;
                    // Any result other than OK is treated as an abandoned create.
                    args.Cancel = true;
                }
            }
        }
        #endregion

        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            // Fetches the department number's info object by id through the administration
            // service.
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetDepartmentNumberInfo(dbSession, Id);
        }

        #endregion
    }
}
