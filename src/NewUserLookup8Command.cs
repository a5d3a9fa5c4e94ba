/*
 * Creates a new UserLookup8 value through the shared UserLookupCommonDialog, and is registered as
 * "NewUserLookup8". ExecuteCore builds an empty UserLookup8 and hands the dialog the metadata ids
 * along with Finder, Persist and Notify as delegates. These wrap the service's find-by-name and
 * persist calls and the module's UserLookup8Changed event. On OK the new item and the info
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

    [CommandHandler("NewUserLookup8")]
    public class NewUserLookup8Command : CreateEntityCommand
    {
        /// <summary>
        /// These seven metadata ids go to UserLookupMetadataHelper; the 3027–3033 block is separate
        /// from the blocks the UserLookup6 and UserLookup7 commands use.
        /// </summary>
        const int FormTitleMetaDataId = 3027;
        const int DescriptionLabelMetaDataId = 3028;
        const int ValueTextBoxMetaDataId = 3029;
        const int HelpButtonMetaDataId = 3030;
        const int OKButtonMetaDataId = 3031;
        const int CancelButtonMetaDataId = 3032;
        const int DuplicateNameValidationMessageMetaDataId = 3033;
        /// <summary>
        /// Passed as the last dialog argument, following the delegates.
        /// </summary>
        const string FieldName = "Value";

        /// <summary>
        /// Stores the item being created so ExecuteCore can read its Id once the dialog closes.
        /// </summary>
        private UserLookup8 _userLookup8;

        public NewUserLookup8Command(ApplicationModule module)
            : base(module)
        {
        }

        protected UserLookup8 UserLookup8
        {
            get { return _userLookup8; }
            set { _userLookup8 = value; }
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.NewUserLookup8; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(AdministrationSecurableOperations.AddOnTheFlyUserLookup);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // A new instance is made per run, so a reused command never shows a previous item.
            UserLookup8 = new UserLookup8();
            UserLookupCommonDialog<UserLookup8> dialog =
                new UserLookupCommonDialog<UserLookup8>(UserLookup8,
                    EditableObjectChangeType.Create, MetadataHelper,
                    Finder, Persist, Notify, FieldName);

            // set the information of the new user look up
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The Id is read only after OK, once the dialog has returned with the item it was
                // given, and is then passed to RefreshInfoObject.
                NewEntity = UserLookup8;
                NewEntityInfo = RefreshInfoObject(UserLookup8.Id);
                args.Cancel = false;
            }
            else
            {
                // Both outputs are cleared so a cancelled run leaves no stale result behind.
                NewEntity = null;
                NewEntityInfo = null;
                args.Cancel = true;
            }
        }

        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetUserLookup8Info(dbSession, Id);
        }

        /// <summary>
        /// Returns the metadatahelper for Add-on-the-fly User Look up
        /// </summary>
        UserLookupMetadataHelper MetadataHelper
        {
            get
            {
                // A new helper is built on each read. The Cancel id comes before the OK id, the
                // reverse of the constant declarations, so any reordering must match the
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
        BindingCollection<UserLookup8> Finder(DBSession dbSession, string name)
        {
            // Returns every match the service finds for the name, as a bindable collection.
            return AdministrationAddIn.Instance.AdministrationModule.Service.FindUserLookup8ByName(dbSession, name);
        }

        /// <summary>
        /// Deletage used in presisting the new user look up object
        /// </summary>
        /// <param name="dbSession">datbase Session</param>
        /// <param name="editingItem">user look up object</param>
        protected virtual void Persist(DBSession dbSession, UserLookup8 editingItem)
        {
            // Saves through the given session; virtual so a subclass can change storage.
            AdministrationAddIn.Instance.AdministrationModule.Service.PersistUserLookup8(dbSession, editingItem);
        }

        /// <summary>
        /// delegate used in nofifying that a new user look up has been created
        /// </summary>
        /// <param name="editingItem">user look up object</param>
        protected virtual void Notify(UserLookup8 editingItem, EditableObjectChangeType editableObjectChangeType)
        {
            // Wraps the item with the caller's change type and raises UserLookup8Changed with this
            // command as sender.
            var e = new UserLookup8ChangeEventArgs(editingItem, editableObjectChangeType);
            AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup8Changed(this, e);
        }

        public override object Clone()
        {
            // Builds a fresh command on the same Module and copies the base-class properties
            // through CloneProperties.
            var command = new NewUserLookup8Command(Module);
            CloneProperties(command);
            return command;
        }
    }
}
