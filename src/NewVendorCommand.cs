/*
 * Creates a vendor whose name is pre-filled from EntityName, and is registered as "NewVendor". The
 * vendor is edited in a VendorDialog in create mode. On OK the vendor and its info, reloaded by
 * Id, become NewEntity and NewEntityInfo; otherwise both are cleared and the command is cancelled.
 * Administrators, or users granted the add-on-the-fly vendor operation, may run it.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Core.BOM.Administration;
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.Security;
    using BrariVan.Framework.ErrorHandling;

    [CommandHandler("NewVendor")]
    public sealed class NewVendorCommand : CreateEntityCommand
    {
        public NewVendorCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var command = new NewVendorCommand(Module);
            CloneProperties(command);
            return command;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.NewVendor; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(AdministrationSecurableOperations.AddOnTheFlyVendor);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Vendor vendor = new Vendor();
            // Seeds the dialog with the name typed by the caller.
            vendor.Name = EntityName;

            using (VendorDialog dialog = new VendorDialog(vendor, EditableObjectChangeType.Create))
            {
                // The outputs are set inside the using block; vendor.Id is read only after OK.
                // Unlike the user-lookup commands, this path leaves args.Cancel untouched.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    NewEntity = vendor;
                    NewEntityInfo = RefreshInfoObject(vendor.Id);
                }
                else
                {
                    NewEntity = null;
                    NewEntityInfo = null;
                    args.Cancel = true;
                }
            }
        }

        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            // Supplies the info object that RefreshInfoObject is expected to return for the new
            // vendor.
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetVendorInfo(dbSession, Id);
        }
    }
}
