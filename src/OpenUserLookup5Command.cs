/*
 * Opens an existing UserLookup5 entry for editing when the OpenUserLookup5 command runs, limited
 * to administrators. ExecuteCore loads the full object for UserLookupInfo through the base class
 * and shows a message and stops if that fails. Otherwise it opens a UserLookupCommonDialog
 * labelled through MetadataHelper and wired to this class's Finder, Persist and Notify methods.
 * After OK it reads the edited entry back from the data cache into ModifiedInfoObject; on any
 * other result it cancels the event args.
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
    [CommandHandler("OpenUserLookup5")]
    public class OpenUserLookup5Command : ComboBoxOpenEntityCommand<UserLookup5Info, UserLookup5>
    {
        /// <summary>
        /// Passed to DisplayItemNotInLookupTableMessage when the entry can no longer be loaded.
        /// </summary>
        private const int UserLookup5LookupTableNameId = 2849;
        /// <summary>
        /// This and the next six IDs go only to UserLookupMetadataHelper.
        /// </summary>
        private const int FormTitleMetaDataId = 3006;
        private const int DescriptionLabelMetaDataId = 3007;
        private const int ValueTextBoxMetaDataId = 3008;
        private const int HelpButtonMetaDataId = 3009;
        private const int OKButtonMetaDataId = 3010;
        private const int CancelButtonMetaDataId = 3011;
        private const int DuplicateNameValidationMessageMetaDataId = 3012;
        private const string FieldName = "Value";

        public OpenUserLookup5Command(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Typed view of the base InfoObject; ExecuteCore reads it and its Value, so it must be set
        /// before the command runs.
        /// </summary>
        public UserLookup5Info UserLookupInfo
        {
            get { return InfoObject; }
            set { InfoObject = value; }
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.OpenUserLookup5; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // A null result is treated as an entry that was deleted, and nothing else happens.
            UserLookup5 editingItem = RetrieveBOMObject(UserLookupInfo);
            if (editingItem == null)
            {
                // NOTE: The underlying client code does not check if the object we try to edit was deleted before executing the command.
                // Without this check, editing an entry deleted meanwhile crashed.
                DisplayItemNotInLookupTableMessage(UserLookupInfo.Value, UserLookup5LookupTableNameId);
                return;
            }

            // Update marks this as an edit of an existing entry; the dialog receives searching,
            // saving and notification as delegates.
            UserLookupCommonDialog<UserLookup5> dialog = new UserLookupCommonDialog<UserLookup5>(editingItem, EditableObjectChangeType.Update, MetadataHelper, new UserLookupCommonDialog<UserLookup5>.FinderMethod(Finder), new UserLookupCommonDialog<UserLookup5>.PersistMethod(Persist), new UserLookupCommonDialog<UserLookup5>.NotifyMethod(Notify), FieldName);

            DialogResult result = dialog.ShowDialog();

            // On OK the entry is reread by Id; any other result sets args.Cancel, except when args
            // is null.
            if (result == DialogResult.OK)
                ModifiedInfoObject = RetrieveInfoObject(editingItem.Id);
            else if (args != null)
                args.Cancel = true;
        }

        protected override UserLookup5 GetBOMObject(DBSession dbSession, UserLookup5Info tInfoObject)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, tInfoObject);
        }

        protected override UserLookup5Info GetInfoObject(DBSession dbSession, int id)
        {
            // Reads the add-in's data cache rather than the database, so dbSession is unused; e.g.
            // id 7 with cached Ids 3 and 7 returns the second entry, and an id not cached returns
            // null.
            UserLookup5InfoCollection userLookUp5InfoCollection = AdministrationAddIn.Instance.DataCache.UserLookUp5Infos;
            foreach (UserLookup5Info info in userLookUp5InfoCollection)
            {
                if (info.Id == id)
                    return info;
            }
            return null;
        }

        /// <summary>
        /// A new helper is built on every read.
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

        private BindingCollection<UserLookup5> Finder(DBSession dbSession, string name)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.FindUserLookup5ByName(dbSession, name);
        }

        /// <summary>
        /// Virtual so a subclass can change how the edited entry is saved.
        /// </summary>
        protected virtual void Persist(DBSession dbSession, UserLookup5 editingItem)
        {
            AdministrationAddIn.Instance.AdministrationModule.Service.PersistUserLookup5(dbSession, editingItem);
        }

        /// <summary>
        /// Raises UserLookup5Changed with this command as sender and the change type the dialog
        /// passes in.
        /// </summary>
        protected virtual void Notify(UserLookup5 editingItem, EditableObjectChangeType editableObjectChangeType)
        {
            UserLookup5ChangeEventArgs eventArgs = new UserLookup5ChangeEventArgs(editingItem, editableObjectChangeType);
            AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup5Changed(this, eventArgs);
        }

        public override object Clone()
        {
            OpenUserLookup5Command result = new OpenUserLookup5Command(Module);
            CloneProperties(result);
            return result;
        }
    }
}
