/*
 * Edits an existing UserLookup8 entry when the OpenUserLookup8 command is run by an administrator.
 * ExecuteCore loads the full entry for UserLookupInfo through the base class and shows a
 * not-in-table message if it is missing. Otherwise it opens the shared lookup dialog, which calls
 * back into Finder, Persist and Notify. If the user confirms with OK, the cached info object for
 * that Id becomes ModifiedInfoObject; otherwise the command's event args are cancelled when
 * present.
 */
using System;
using System.Text;
using System.Windows.Forms;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Core.SystemLog;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess.Dictionary;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("OpenUserLookup8")]
    public class OpenUserLookup8Command : ComboBoxOpenEntityCommand<UserLookup8Info, UserLookup8>
    {
        /// <summary>
        /// Names the lookup table in the message shown for an entry that can no longer be loaded.
        /// </summary>
        private const int UserLookup8LookupTableNameId = 2852;
        /// <summary>
        /// This ID and the six after it reach the dialog only through MetadataHelper.
        /// </summary>
        private const int FormTitleMetaDataId = 3027;
        private const int DescriptionLabelMetaDataId = 3028;
        private const int ValueTextBoxMetaDataId = 3029;
        private const int HelpButtonMetaDataId = 3030;
        private const int OKButtonMetaDataId = 3031;
        private const int CancelButtonMetaDataId = 3032;
        private const int DuplicateNameValidationMessageMetaDataId = 3033;
        private const string FieldName = "Value";

        public OpenUserLookup8Command(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Typed access to the base InfoObject, which must be set before ExecuteCore runs.
        /// </summary>
        public UserLookup8Info UserLookupInfo
        {
            get { return InfoObject; }
            set { InfoObject = value; }
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.OpenUserLookup8; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // A null entry stops the command after the message, without opening the dialog.
            UserLookup8 editingItem = RetrieveBOMObject(UserLookupInfo);
            if (editingItem == null)
            {
                // NOTE: The underlying client code does not check if the object we try to edit was deleted before executing the command.
                // Without this check, editing an entry deleted meanwhile crashed.
                DisplayItemNotInLookupTableMessage(UserLookupInfo.Value, UserLookup8LookupTableNameId);
                return;
            }

            // The dialog edits the loaded item in Update mode and relies on the three delegates
            // for searching, saving and notifying.
            UserLookupCommonDialog<UserLookup8> dialog = new UserLookupCommonDialog<UserLookup8>(editingItem, EditableObjectChangeType.Update, MetadataHelper, new UserLookupCommonDialog<UserLookup8>.FinderMethod(Finder), new UserLookupCommonDialog<UserLookup8>.PersistMethod(Persist), new UserLookupCommonDialog<UserLookup8>.NotifyMethod(Notify), FieldName);

            DialogResult result = dialog.ShowDialog();

            // On OK the edited entry is reread by Id; any other result cancels args if it is not
            // null.
            if (result == DialogResult.OK)
                ModifiedInfoObject = RetrieveInfoObject(editingItem.Id);
            else if (args != null)
                args.Cancel = true;
        }

        protected override UserLookup8 GetBOMObject(DBSession dbSession, UserLookup8Info tInfoObject)
        {
            // Gets the editable UserLookup8 from the info object through the service's Convert
            // overload.
            return AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, tInfoObject);
        }

        protected override UserLookup8Info GetInfoObject(DBSession dbSession, int id)
        {
            // Finds the entry in the cached UserLookUp8Infos by a linear scan, returning null if
            // no Id matches; the database session is not used.
            UserLookup8InfoCollection userLookUp8InfoCollection = AdministrationAddIn.Instance.DataCache.UserLookUp8Infos;
            foreach (UserLookup8Info info in userLookUp8InfoCollection)
            {
                if (info.Id == id)
                    return info;
            }
            return null;
        }

        /// <summary>
        /// Returns a new helper on every access.
        /// </summary>
        private UserLookupMetadataHelper MetadataHelper
        {
            get
            {
                return new UserLookupMetadataHelper(
                      FormTitleMetaDataId,
                      DescriptionLabelMetaDataId,
                      ValueTextBoxMetaDataId,
                      HelpButtonMetaDataId,
                      CancelButtonMetaDataId,
                      OKButtonMetaDataId,
                      DuplicateNameValidationMessageMetaDataId);
            }
        }

        private BindingCollection<UserLookup8> Finder(DBSession dbSession, string name)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.FindUserLookup8ByName(dbSession, name);
        }

        /// <summary>
        /// Virtual, so a subclass may replace the save the dialog triggers.
        /// </summary>
        protected virtual void Persist(DBSession dbSession, UserLookup8 editingItem)
        {
            AdministrationAddIn.Instance.AdministrationModule.Service.PersistUserLookup8(dbSession, editingItem);
        }

        /// <summary>
        /// Raises UserLookup8Changed with this command, the edited item and the change type
        /// supplied by the dialog.
        /// </summary>
        protected virtual void Notify(UserLookup8 editingItem, EditableObjectChangeType editableObjectChangeType)
        {
            UserLookup8ChangeEventArgs eventArgs = new UserLookup8ChangeEventArgs(editingItem, editableObjectChangeType);
            AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup8Changed(this, eventArgs);
        }

        public override object Clone()
        {
            OpenUserLookup8Command result = new OpenUserLookup8Command(Module);
            CloneProperties(result);
            return result;
        }
    }
}
