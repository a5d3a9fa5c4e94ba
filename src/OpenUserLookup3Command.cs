/*
 * Opens an existing UserLookup3 entry from the search-results combo box in the shared
 * UserLookupCommonDialog, after checking that the user is an administrator. ExecuteCore resolves
 * the selected info object to a full UserLookup3 and reports a not-found message when that fails.
 * Otherwise it passes the item, a metadata helper built from the id constants, the field name and
 * the Finder, Persist and Notify methods into the dialog. After OK, ModifiedInfoObject receives
 * the info object re-read by id, and after any other result the execution args are cancelled.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// A command representing the menu item "Open User Lookup3" present in the 
    /// context menu of the search results combobox.
    /// </summary>
    [CommandHandler("OpenUserLookup3")]
    public class OpenUserLookup3Command : ComboBoxOpenEntityCommand<UserLookup3Info, UserLookup3>
    {
        /// <summary>
        /// Passed with the entry's Value to DisplayItemNotInLookupTableMessage when resolution
        /// fails; the ids after it are used only by the metadata helper.
        /// </summary>
        private const int UserLookup3LookupTableNameId = 2847;
        private const int FormTitleMetaDataId = 2992;
        private const int DescriptionLabelMetaDataId = 2993;
        private const int ValueTextBoxMetaDataId = 2994;
        private const int HelpButtonMetaDataId = 2995;
        private const int OKButtonMetaDataId = 2996;
        private const int CancelButtonMetaDataId = 2997;
        private const int DuplicateNameValidationMessageMetaDataId = 2998;
        /// <summary>
        /// Field name handed to the dialog, spelled like the Value property shown in the not-found
        /// message.
        /// </summary>
        private const string FieldName = "Value";
      
        /// <summary>
        /// Constructor.
        /// </summary>
        public OpenUserLookup3Command(ApplicationModule module) : base(module) { }

        /// <summary>
        /// Gets or sets the UserLookup3 info object associated with this IAddInCommand.
        /// </summary>
        public UserLookup3Info UserLookupInfo
        {
            get
            {
                return InfoObject;
            }

            set
            {
                InfoObject = value;
            }
        }

        #region ApplicationCommand Overrides

        protected override ErrorCode ErrorCode
        {
            get
            {
                return AdministrationModuleErrorCode.OpenUserLookup3;
            }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // A null item means the selected entry could not be loaded as a full object, so a
            // message is shown and the dialog is never opened.
            UserLookup3 item = RetrieveBOMObject(UserLookupInfo);

            if (item == null)
            {
                DisplayItemNotInLookupTableMessage(UserLookupInfo.Value, UserLookup3LookupTableNameId);
                return;
            }

            // open the dialog - Modified type since we are modifying one
            UserLookupCommonDialog<UserLookup3> dialog = new UserLookupCommonDialog<UserLookup3>(item, EditableObjectChangeType.Modified, MetadataHelper, Finder, Persist, Notify, FieldName);
            // The dialog is modal. Persist and Notify, passed in as delegates, carry any saving
            // and change notification, so this method only reacts to the result.
            DialogResult result = dialog.ShowDialog();

            // OK refreshes ModifiedInfoObject from the item's id; Cancel or closing the window
            // goes to the else branch.
            if (result == DialogResult.OK)
            {                
                ModifiedInfoObject = RetrieveInfoObject(item.Id);
            }
            else
            {
                // args may be null, so Cancel is only set when an args object exists.
                if (args != null)
                {
                    args.Cancel = true;
                }
            }
        }

        protected override UserLookup3 GetBOMObject(DBSession dbSession, UserLookup3Info tInfoObject)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, tInfoObject);
        }

        /// <summary>
        /// Reads from the add-in's cached UserLookUp3Infos and never touches dbSession. It returns
        /// the first entry whose Id matches, or null when none matches. For example, id 12 with
        /// cached ids 5, 12 and 12 returns the earlier of the two matches.
        /// </summary>
        protected override UserLookup3Info GetInfoObject(DBSession dbSession, int id)
        {
            UserLookup3InfoCollection infos = AdministrationAddIn.Instance.DataCache.UserLookUp3Infos;

            foreach (UserLookup3Info anInfo in infos)
            {
                if (anInfo.Id == id)
                {
                    return anInfo;
                }
            }

            return null;
        }

        #endregion //ApplicationCommand

        #region Helper methods

        /// <summary>
        /// A new helper is built from the constants each time this property is read.
        /// </summary>
        private UserLookupMetadataHelper MetadataHelper
        {
            get
            {               
                return new UserLookupMetadataHelper(FormTitleMetaDataId,
                   DescriptionLabelMetaDataId,
                   ValueTextBoxMetaDataId,
                   HelpButtonMetaDataId,
                   CancelButtonMetaDataId,
                   OKButtonMetaDataId, DuplicateNameValidationMessageMetaDataId);
            }
        }
        
        /// <summary>
        /// Finder callback for the dialog; it searches UserLookup3 entries by name through the
        /// service.
        /// </summary>
        private BindingCollection<UserLookup3> Finder(DBSession dbSession, string name)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.FindUserLookup3ByName(dbSession, name);
        }

        /// <summary>
        /// Protected virtual so a subclass can replace the save step that the dialog invokes with
        /// its session.
        /// </summary>
        protected virtual void Persist(DBSession dbSession, UserLookup3 editingItem)
        {
            AdministrationAddIn.Instance.AdministrationModule.Service.PersistUserLookup3(dbSession, editingItem);
        }

        /// <summary>
        /// Builds the change args from the item and change type, then raises UserLookup3Changed
        /// with this command as sender.
        /// </summary>
        protected virtual void Notify(UserLookup3 editingItem, EditableObjectChangeType editableObjectChangeType)
        {
            UserLookup3ChangeEventArgs args = new UserLookup3ChangeEventArgs(editingItem, editableObjectChangeType);
            AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup3Changed(this, args);
        }

        #endregion //Helper methods

        #region Cloneable Members

        /// <summary>
        /// Only the base ApplicationCommand properties are copied; the class holds no per-instance
        /// fields beyond them.
        /// </summary>
        public override object Clone()
        {
            OpenUserLookup3Command command = new OpenUserLookup3Command(this.Module);
            CloneProperties(command); 
            return command;
        }

        #endregion //Cloneable Members
    }
}
