/*
 * Opens an existing network for editing from a selected NetworkInfo, and is registered as
 * "OpenNetwork". ExecuteCore loads the Network, shows the not-in-lookup message if none is found,
 * and otherwise edits it in a modal dialog in update mode. On OK, a renamed network has its
 * NetworkInfo entry evicted from the provider cache through the DBSession property before the info
 * is reloaded into ModifiedInfoObject. Any other result cancels the command.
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

    [CommandHandler("OpenNetwork")]
    public sealed class OpenNetworkCommand : ComboBoxOpenEntityCommand<NetworkInfo, Network>
    {
        /// <summary>
        /// Backing field for DBSession; it is set only through the property, never by this class.
        /// </summary>
        private DBSession _dbSession;

        public OpenNetworkCommand(ApplicationModule module)
            : base(module)
        {
        }

        public NetworkInfo NetworkInfo
        {
            get { return InfoObject; }
            set { InfoObject = value; }
        }

        /// <summary>
        /// Must be set by the caller before a rename is saved, because ExecuteCore calls
        /// EvictFromProviderCache on it.
        /// </summary>
        public DBSession DBSession
        {
            get { return _dbSession; }
            set { _dbSession = value; }
        }

        public override object Clone()
        {
            var command = new OpenNetworkCommand(Module);
            CloneProperties(command);
            return command;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.OpenNetwork; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Network network = RetrieveBOMObject(NetworkInfo);

            if (network == null)
            {
                DisplayItemNotInLookupTableMessage(NetworkInfo.Name, 2751);
                return;
            }

            DialogResult result = DialogResult.None;
            using (NetworkDialog dialog = new NetworkDialog(network, EditableObjectChangeType.Update))
            {
                result = dialog.ShowDialog();
            }

            if (result == DialogResult.OK)
            {
                // The comparison uses the current culture and ignores case: "Lan" to "LAN" skips
                // eviction, while "Lan" to "Wan" evicts.
                if (!network.Name.Equals(NetworkInfo.Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Name is used for caching
                    // evict cache so that it will be manually computed next time.
                    DBSession.EvictFromProviderCache(typeof(NetworkInfo), network.Id);
                }
                // Reloaded after any eviction, so the info reflects the edited network.
                ModifiedInfoObject = RetrieveInfoObject(network.Id);
            }
            else
            {
                // args may be null, so it is checked before cancelling.
                if (args != null)
                {
                    args.Cancel = true;
                }
            }
        }

        protected override Network GetBOMObject(DBSession dbSession, NetworkInfo tInfoObject)
        {
            // Converts the selected NetworkInfo to the full Network using the passed session.
            return AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, tInfoObject);
        }

        protected override NetworkInfo GetInfoObject(DBSession dbSession, int id)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetNetworkInfo(dbSession, id);
        }
    }
}
