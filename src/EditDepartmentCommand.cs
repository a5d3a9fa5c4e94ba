/*
 * Opens an existing department for editing from a selected DepartmentInfo, and is registered under
 * the "OpenDepartment" command name. ExecuteCore loads the full Department through
 * RetrieveBOMObject. It refuses to open the department if another open DepartmentDialog already
 * shows it, then edits it in a modal dialog in update mode. On OK it reloads the info object by Id
 * into ModifiedInfoObject; any other result cancels the command. GetBOMObject and GetInfoObject
 * are overrides that fetch through the administration module's service.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    using System.Windows.Forms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Core.BOM.Administration;
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.Security;
    using BrariVan.Framework.ErrorHandling;

    [CommandHandler("OpenDepartment")]
    public sealed class EditDepartmentCommand : ComboBoxOpenEntityCommand<DepartmentInfo, Department>
    {
        public EditDepartmentCommand(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Typed view of the base InfoObject; ExecuteCore reads the selected department from here,
        /// so it must be set before execution.
        /// </summary>
        public DepartmentInfo DepartmentInfo
        {
            get { return InfoObject; }
            set { InfoObject = value; }
        }

        /// <summary>
        /// Builds a fresh command on the same Module and copies the base-class properties onto it
        /// through CloneProperties.
        /// </summary>
        public override object Clone()
        {
            var command = new EditDepartmentCommand(Module);
            CloneProperties(command);
            return command;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.OpenDepartment; }
        }

        protected override void AuthorizeCommand()
        {
            // Only administrators pass; unlike the create commands here, there is no
            // securable-operation alternative.
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Department dept = RetrieveBOMObject(DepartmentInfo);

            // A null lookup result shows the not-in-lookup message with the department name and
            // returns without setting args.Cancel, unlike the cancelled-dialog path below.
            if (dept == null)
            {
                DisplayItemNotInLookupTableMessage(DepartmentInfo.Name, 2748);
                return;
            }

            // Check if already open
            foreach (Form frm in System.Windows.Forms.Application.OpenForms)
            {
                // Open forms are matched by dialog type and then by department Id. A match shows a
                // warning and cancels, so this command does not open a second edit dialog for the
                // same department.
                if (frm is DepartmentDialog)
                {
                    if (((DepartmentDialog)frm).Department.Id == dept.Id)
                    {
                        TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(6919), AdministrationAddIn.Instance.Localizer.GetLabelLocalized(6920), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        args.Cancel = true;
                        return;
                    }
                }
            }

            // The result is captured inside the using block so the dialog is disposed before the
            // outcome is acted on.
            DialogResult result = DialogResult.None;
            using (DepartmentDialog dialog = new DepartmentDialog(dept, EditableObjectChangeType.Update))
            {
                result = dialog.ShowDialog();
            }

            if (result == DialogResult.OK)
            {
                // The info is reloaded by Id instead of reusing DepartmentInfo, so the caller gets
                // the values as they are after the edit.
                ModifiedInfoObject = RetrieveInfoObject(dept.Id);
            }
            else
            {
                // args may be null on this path, so it is checked before cancelling.
                if (args != null)
                {
                    args.Cancel = true;
                }
            }
        }

        protected override Department GetBOMObject(DBSession dbSession, DepartmentInfo departmentInfo)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, departmentInfo);
        }

        protected override DepartmentInfo GetInfoObject(DBSession dbSession, int id)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetDepartmentInfo(dbSession, id);
        }
    }
}
