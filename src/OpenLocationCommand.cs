/*
 * Opens an existing location for editing from a selected LocationInfo, and is registered as
 * "OpenLocation". ExecuteCore loads the Location through RetrieveBOMObject, showing the
 * not-in-lookup message if none is found. It then edits the location in a modal dialog in update
 * mode. OK stores the info reloaded by Id in ModifiedInfoObject; anything else cancels. Only
 * administrators may run it.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    using System;
    using System.Windows.Forms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Core.BOM.Administration;
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.Security;
    using BrariVan.Framework.ErrorHandling;

    [CommandHandler("OpenLocation")]
    public sealed class OpenLocationCommand : ComboBoxOpenEntityCommand<LocationInfo, Location>
    {
        public OpenLocationCommand(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Typed view of the base InfoObject that ExecuteCore reads; it must be set first.
        /// </summary>
        public LocationInfo LocationInfo
        {
            get { return InfoObject; }
            set { InfoObject = value; }
        }

        public override object Clone()
        {
            var command = new OpenLocationCommand(Module);
            CloneProperties(command);
            return command;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.OpenLocation; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Location location = RetrieveBOMObject(LocationInfo);

            // A missing location shows the message with its name and returns without setting
            // args.Cancel.
            if (location == null)
            {
                DisplayItemNotInLookupTableMessage(LocationInfo.Name, 2750);
                return;
            }

            // The result is captured inside the using block so the dialog is disposed before it is
            // acted on.
            DialogResult result = DialogResult.None;
            using (LocationDialog dialog = new LocationDialog(location, EditableObjectChangeType.Update))
            {
                result = dialog.ShowDialog();
            }

            if (result == DialogResult.OK)
            {
                // The info is reloaded by Id so the caller sees the edited values rather than the
                // stale LocationInfo.
                ModifiedInfoObject = RetrieveInfoObject(location.Id);
            }
            else
            {
                // A null args is tolerated on this path.
                if (args != null)
                {
                    args.Cancel = true;
                }
            }
        }

        protected override Location GetBOMObject(DBSession dbSession, LocationInfo locationInfo)
        {
            // Converts the selected info to the full Location using the passed session.
            return AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, locationInfo);
        }

        protected override LocationInfo GetInfoObject(DBSession dbSession, int id)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetLocationInfo(dbSession, id);
        }
    }
}
