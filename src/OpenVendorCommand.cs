/*
 * Opens an existing vendor for editing when the OpenVendor command runs, limited to administrator
 * authorization. ExecuteCore loads the full Vendor for VendorInfo through the base class and shows
 * a not-in-table message if it cannot. Otherwise it shows a VendorDialog in Update mode and
 * disposes it afterwards. On OK the vendor's info is fetched again from the service into
 * ModifiedInfoObject; any other result cancels the event args when they are present.
 */
using System;
using System.Text;
using System.Windows.Forms;

using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("OpenVendor")]
    public sealed class OpenVendorCommand : ComboBoxOpenEntityCommand<VendorInfo, Vendor>
    {
        /// <summary>
        /// Given to DisplayItemNotInLookupTableMessage along with the vendor's name.
        /// </summary>
        private const int VendorLookupTableNameId = 2760;

        /// <summary>
        /// Wraps the base InfoObject; ExecuteCore and GetBOMObject both read it.
        /// </summary>
        public VendorInfo VendorInfo
        {
            get { return InfoObject; }
            set { InfoObject = value; }
        }

        public override object Clone()
        {
            OpenVendorCommand result = new OpenVendorCommand(Module);
            CloneProperties(result);
            return result;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.OpenVendor; }
        }

        public OpenVendorCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Open the Vendor for editing
            Vendor editingItem = RetrieveBOMObject(VendorInfo);
            // Null means the vendor could not be loaded, so the user gets a message and the dialog
            // is skipped.
            if (editingItem == null)
            {
                // NOTE: The underlying client code does not check if the object we try to edit was deleted before executing the command.
                // Without this check, editing an entry deleted meanwhile crashed.
                DisplayItemNotInLookupTableMessage(VendorInfo.Name, VendorLookupTableNameId);
                return;
            }

            DialogResult result = DialogResult.None;

            // The using block disposes the dialog after ShowDialog, so its result is copied to a
            // local first.
            using (VendorDialog vendorDialog = new VendorDialog(editingItem, EditableObjectChangeType.Update))
            {
                result = vendorDialog.ShowDialog();
            }

            // Only OK refreshes the info object; cancel or close flags args as cancelled when args
            // is not null.
            if (result == DialogResult.OK)
                ModifiedInfoObject = RetrieveInfoObject(editingItem.Id);
            else if (args != null)
                args.Cancel = true;
        }

        protected override Vendor GetBOMObject(DBSession dbSession, VendorInfo tInfoObject)
        {
            // Converts the command's current VendorInfo property into the editable Vendor.
            return AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, VendorInfo);
        }

        protected override VendorInfo GetInfoObject(DBSession dbSession, int id)
        {
            // Reads the vendor info from the service over the given session, not from the data
            // cache.
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetVendorInfo(dbSession, id);
        }
    }
}
