/*
 * Lets an administrator edit an existing UserLookup6 entry through the OpenUserLookup6 command.
 * The base class turns UserLookupInfo into a full UserLookup6 via GetBOMObject. A failed load
 * shows a not-in-table message and ends the command. A successful load opens the shared lookup
 * dialog, which is given Finder for name searches, Persist for saving and Notify for change
 * events. Closing with OK refreshes ModifiedInfoObject from the cache through GetInfoObject;
 * closing any other way marks the event args cancelled.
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
    [CommandHandler("OpenUserLookup6")]
    public class OpenUserLookup6Command : ComboBoxOpenEntityCommand<UserLookup6Info, UserLookup6>
    {
        /// <summary>
        /// Identifies the lookup table in the message shown when the entry has gone.
        /// </summary>
        private const int UserLookup6LookupTableNameId = 2850;
        /// <summary>
        /// Along with the next six constants, supplies MetadataHelper with the IDs for the dialog's
        /// texts.
        /// </summary>
        private const int FormTitleMetaDataId = 3013;
        private const int DescriptionLabelMetaDataId = 3014;
        private const int ValueTextBoxMetaDataId = 3015;
        private const int HelpButtonMetaDataId = 3016;
        private const int OKButtonMetaDataId = 3017;
        private const int CancelButtonMetaDataId = 3018;
        private const int DuplicateNameValidationMessageMetaDataId = 3019;
        private const string FieldName = "Value";

        public OpenUserLookup6Command(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Wraps the base InfoObject; its Value is shown in the not-found message.
        /// </summary>
        public UserLookup6Info UserLookupInfo
        {
            get { return InfoObject; }
            set { InfoObject = value; }
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.OpenUserLookup6; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Null means the entry could not be loaded, so the dialog is never opened for it.
            UserLookup6 editingItem = RetrieveBOMObject(UserLookupInfo);
            if (editingItem == null)
            {
                // NOTE: The underlying client code does not check if the object we try to edit was deleted before executing the command.
                // Without this check, editing an entry deleted meanwhile crashed.
                DisplayItemNotInLookupTableMessage(UserLookupInfo.Value, UserLookup6LookupTableNameId);
                return;
            }

            // The three callbacks let the dialog reach the service and events without knowing this
            // command's type.
            UserLookupCommonDialog<UserLookup6> dialog = new UserLookupCommonDialog<UserLookup6>(editingItem, EditableObjectChangeType.Update, MetadataHelper, new UserLookupCommonDialog<UserLookup6>.FinderMethod(Finder), new UserLookupCommonDialog<UserLookup6>.PersistMethod(Persist), new UserLookupCommonDialog<UserLookup6>.NotifyMethod(Notify), FieldName);

            DialogResult result = dialog.ShowDialog();

            // ModifiedInfoObject is set only after OK; cancel or close flags args as cancelled
            // when args is present.
            if (result == DialogResult.OK)
                ModifiedInfoObject = RetrieveInfoObject(editingItem.Id);
            else if (args != null)
                args.Cancel = true;
        }

        protected override UserLookup6 GetBOMObject(DBSession dbSession, UserLookup6Info tInfoObject)
        {
            // Uses the service's Convert overload for UserLookup6Info to get the editable object.
            return AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, tInfoObject);
        }

        protected override UserLookup6Info GetInfoObject(DBSession dbSession, int id)
        {
            // Scans the cached collection in order and returns the first match by Id, or null if
            // none; the session argument is not used.
            UserLookup6InfoCollection userLookUp6InfoCollection = AdministrationAddIn.Instance.DataCache.UserLookUp6Infos;
            foreach (UserLookup6Info info in userLookUp6InfoCollection)
            {
                if (info.Id == id)
                    return info;
            }
            return null;
        }

        /// <summary>
        /// Built fresh on each access from the seven metadata IDs.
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

        private BindingCollection<UserLookup6> Finder(DBSession dbSession, string name)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.FindUserLookup6ByName(dbSession, name);
        }

        /// <summary>
        /// Virtual, so subclasses can replace the save step the dialog calls.
        /// </summary>
        protected virtual void Persist(DBSession dbSession, UserLookup6 editingItem)
        {
            AdministrationAddIn.Instance.AdministrationModule.Service.PersistUserLookup6(dbSession, editingItem);
        }

        /// <summary>
        /// Publishes the change through the module's UserLookup6Changed event, passing the item and
        /// the dialog's change type.
        /// </summary>
        protected virtual void Notify(UserLookup6 editingItem, EditableObjectChangeType editableObjectChangeType)
        {
            UserLookup6ChangeEventArgs eventArgs = new UserLookup6ChangeEventArgs(editingItem, editableObjectChangeType);
            AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup6Changed(this, eventArgs);
        }

        public override object Clone()
        {
            OpenUserLookup6Command result = new OpenUserLookup6Command(Module);
            CloneProperties(result);
            return result;
        }
    }
}
