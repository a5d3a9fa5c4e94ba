/*
 * Opens an existing department number for editing from a selected DepartmentNumberInfo, and is
 * registered as "OpenDepartmentNumber". ExecuteCore loads the DepartmentNumber through
 * RetrieveBOMObject and shows the not-in-lookup message if nothing comes back. Otherwise it edits
 * the number in a modal dialog in update mode. OK reloads the info by Id into ModifiedInfoObject;
 * any other result cancels. Only administrators may run it.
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

    [CommandHandler("OpenDepartmentNumber")]
    public sealed class OpenDepartmentNumberCommand : ComboBoxOpenEntityCommand<DepartmentNumberInfo, DepartmentNumber>
    {
        public OpenDepartmentNumberCommand(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Typed view of the base InfoObject, read by ExecuteCore; it must be set before execution.
        /// </summary>
        public DepartmentNumberInfo DepartmentNumberInfo
        {
            get { return InfoObject; }
            set { InfoObject = value; }
        }

        public override object Clone()
        {
            var command = new OpenDepartmentNumberCommand(Module);
            CloneProperties(command);
            return command;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.OpenDepartmentNumber; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            DepartmentNumber number = RetrieveBOMObject(DepartmentNumberInfo);

            // The message uses the Number field rather than a name, and the method returns without
            // cancelling args.
            if (number == null)
            {
                DisplayItemNotInLookupTableMessage(DepartmentNumberInfo.Number, 2749);
                return;
            }

            // The result is captured inside the using block so the dialog is disposed before the
            // outcome is handled.
            DialogResult result = DialogResult.None;
            using (DepartmentNumberDialog dialog = new DepartmentNumberDialog(number, EditableObjectChangeType.Update))
            {
                result = dialog.ShowDialog();
            }

            if (result == DialogResult.OK)
            {
                // Reloading by Id gives the caller the info as it stands after the edit.
                ModifiedInfoObject = RetrieveInfoObject(number.Id);
            }
            else
            {
                // args can be null here, so it is checked before cancelling.
                if (args != null)
                {
                    args.Cancel = true;
                }
            }
        }

        protected override DepartmentNumber GetBOMObject(DBSession dbSession, DepartmentNumberInfo tInfoObject)
        {
            // Converts the info object to the full entity through the service, using the given
            // session.
            return AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, tInfoObject);
        }

        protected override DepartmentNumberInfo GetInfoObject(DBSession dbSession, int id)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetDepartmentNumberInfo(dbSession, id);
        }
    }
}
