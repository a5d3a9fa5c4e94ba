/*
 * Creates a new UserLookup7 value through the shared UserLookupCommonDialog, and is registered as
 * "NewUserLookup7". ExecuteCore builds an empty UserLookup7 and gives the dialog the metadata ids
 * together with Finder, Persist and Notify as delegates. These wrap the service's find-by-name and
 * persist calls and the module's UserLookup7Changed event. On OK the new item and the info
 * refreshed from its Id become NewEntity and NewEntityInfo; otherwise both are cleared and the
 * command is cancelled. Administrators, or users granted the add-on-the-fly user lookup operation,
 * may run it.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Core.BOM.Administration;
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.Security;
    using BrariVan.Framework.ErrorHandling;
    using System.Windows.Forms;

    [CommandHandler("NewUserLookup7")]
    public class NewUserLookup7Command : CreateEntityCommand
    {
        /// <summary>
        /// These seven metadata ids go to UserLookupMetadataHelper; the 3020–3026 block is separate
        /// from the blocks the UserLookup6 and UserLookup8 commands use.
        /// </summary>
        const int FormTitleMetaDataId = 3020;
        const int DescriptionLabelMetaDataId = 3021;
        const int ValueTextBoxMetaDataId = 3022;
        const int HelpButtonMetaDataId = 3023;
        const int OKButtonMetaDataId = 3024;
        const int CancelButtonMetaDataId = 3025;
        const int DuplicateNameValidationMessageMetaDataId = 3026;
        /// <summary>
        /// Passed as the final dialog argument, after the delegates.
        /// </summary>
        const string FieldName = "Value";

        /// <summary>
        /// Keeps the item under creation so ExecuteCore can read its Id after the dialog closes.
        /// </summary>
        private UserLookup7 _userLookup7;

        public NewUserLookup7Command(ApplicationModule module)
            : base(module)
        {
        }

        protected UserLookup7 UserLookup7
        {
            get { return _userLookup7; }
            set { _userLookup7 = value; }
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.NewUserLookup7; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(AdministrationSecurableOperations.AddOnTheFlyUserLookup);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // A new instance is made on every run, so a reused command starts with an empty item.
            UserLookup7 = new UserLookup7();
            UserLookupCommonDialog<UserLookup7> dialog =
                new UserLookupCommonDialog<UserLookup7>(UserLookup7,
                    EditableObjectChangeType.Create, MetadataHelper,
                    Finder, Persist, Notify, FieldName);

            // set the information of the new user look up
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The Id is read only after OK, once the dialog has returned with the item it was
                // given, and is then passed to RefreshInfoObject.
                NewEntity = UserLookup7;
                NewEntityInfo = RefreshInfoObject(UserLookup7.Id);
                args.Cancel = false;
            }
            else
            {
                // Both outputs are reset so a cancelled run leaves nothing from an earlier run.
                NewEntity = null;
                NewEntityInfo = null;
                args.Cancel = true;
            }
        }

        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetUserLookup7Info(dbSession, Id);
        }

        /// <summary>
        /// Returns the metadatahelper for Add-on-the-fly User Look up
        /// </summary>
        UserLookupMetadataHelper MetadataHelper
        {
            get
            {
                // A new helper is built on each read. The Cancel id precedes the OK id, the
                // reverse of the constant declarations, so any reordering must follow the
                // constructor's parameter list.
                return new UserLookupMetadataHelper(FormTitleMetaDataId,
                    DescriptionLabelMetaDataId, ValueTextBoxMetaDataId,
                    HelpButtonMetaDataId, CancelButtonMetaDataId,
                    OKButtonMetaDataId, DuplicateNameValidationMessageMetaDataId);
            }
        }

        /// <summary>
        /// delegate used in finding the user look up given the name
        /// </summary>
        /// <param name="dbSession">database Session</param>
        /// <param name="name">user look up name</param>
        BindingCollection<UserLookup7> Finder(DBSession dbSession, string name)
        {
            // Returns every match the service finds for the given name, as a bindable collection.
            return AdministrationAddIn.Instance.AdministrationModule.Service.FindUserLookup7ByName(dbSession, name);
        }

        /// <summary>
        /// Deletage used in presisting the new user look up object
        /// </summary>
        /// <param name="dbSession">datbase Session</param>
        /// <param name="editingItem">user look up object</param>
        protected virtual void Persist(DBSession dbSession, UserLookup7 editingItem)
        {
            // Saves through the given session; virtual so a subclass can change how the item is
            // stored.
            AdministrationAddIn.Instance.AdministrationModule.Service.PersistUserLookup7(dbSession, editingItem);
        }

        /// <summary>
        /// delegate used in nofifying that a new user look up has been created
        /// </summary>
        /// <param name="editingItem">user look up object</param>
        protected virtual void Notify(UserLookup7 editingItem, EditableObjectChangeType editableObjectChangeType)
        {
            // Wraps the item with the caller's change type and raises UserLookup7Changed with this
            // command as sender.
            var e = new UserLookup7ChangeEventArgs(editingItem, editableObjectChangeType);
            AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup7Changed(this, e);
        }

        public override object Clone()
        {
            // Builds a fresh command on the same Module and copies the base-class properties via
            // CloneProperties.
            var command = new NewUserLookup7Command(Module);
            CloneProperties(command);
            return command;
        }
    }
}
