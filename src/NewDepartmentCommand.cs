/*
 * Creates a department from the typed-in EntityName and lets the user complete it in a
 * DepartmentDialog. When the sender is a ModuleSearchDialog, the dialog opens modeless and the
 * command returns without setting NewEntity, NewEntityInfo or Cancel. Otherwise it opens modally:
 * OK publishes the department and its refreshed info, and any other result clears both and cancels
 * the command. Authorization passes for administrators or for holders of the on-the-fly department
 * operation.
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
    [CommandHandler("NewDepartment")]
    public sealed class NewDepartmentCommand : CreateEntityCommand
    {
        #region Constructors

        public NewDepartmentCommand(ApplicationModule module) : base(module)
        {
        }

        #endregion

        #region Methods

        public override object Clone()
        {
            NewDepartmentCommand clone = new NewDepartmentCommand(Module);
            CloneProperties(clone);
            return clone;
        }
        #endregion

        #region Command Overrides

        #region ErrorCode

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.NewDepartment; }
        }
        #endregion

        #region AuthorizeCommand

        protected override void AuthorizeCommand()
        {
            // Passes for an administrator or for a user granted AddOnTheFlyDepartment.
            ValidateAdministratorAuthorizationOrOperation(AdministrationSecurableOperations.AddOnTheFlyDepartment);
        }
        #endregion

        #region ExecuteCore

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Department department = new Department();
            department.Name = EntityName;

            // The modeless dialog is not wrapped in using, because it has to stay open after
            // ExecuteCore returns.
            if (sender is ModuleSearchDialog)
            {
                DepartmentDialog departmentDialog = new DepartmentDialog(department, EditableObjectChangeType.Created);
                departmentDialog.Show();
            }
            else
            {
                using (DepartmentDialog departmentDialog = new DepartmentDialog(department,
                    EditableObjectChangeType.Created))
                {
                    // Blocks until the dialog closes; the dialog edits the same Department
                    // instance created above.
                    DialogResult result = departmentDialog.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        NewEntity = department;
                        // The Id is read only after OK, once the dialog has finished with the
                        // department object.
                        NewEntityInfo = RefreshInfoObject(department.Id);
                    }
                    else
                    {
                        NewEntity = null;
                        NewEntityInfo = null;
                        // Cancel tells the caller that no department was produced, for Cancel,
                        // close or any other non-OK result.
                        args.Cancel = true;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Fetches the department's info object by id through the administration service.
        /// </summary>
        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetDepartmentInfo(dbSession, Id);
        }

        #endregion
    }
}
