/*
 * Opens an existing UserLookup4 entry selected in the search-results combo box in the shared
 * UserLookupCommonDialog, for administrators only. The selected info object is first resolved to a
 * full UserLookup4, and if that yields null a not-found message is shown and execution ends.
 * Otherwise the dialog receives the item, a metadata helper built from the id constants, the field
 * name and the Finder, Persist and Notify methods as callbacks. On OK the info object is re-read
 * by id into ModifiedInfoObject, and on any other result the execution args are cancelled.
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
    /// A command representing the menu item "Open User Lookup4" present in the 
    /// context menu of the search results combobox.
    /// </summary>
    [CommandHandler("OpenUserLookup4")]
    public class OpenUserLookup4Command : ComboBoxOpenEntityCommand<UserLookup4Info, UserLookup4>
    {
        /// <summary>
        /// Passed with the entry's Value to the not-found message. The seven ids after it go only
        /// into UserLookupMetadataHelper.
        /// </summary>
        private const int UserLookup4LookupTableNameId = 2848;
        private const int FormTitleMetaDataId = 2999;
        private const int DescriptionLabelMetaDataId = 3000;
        private const int ValueTextBoxMetaDataId = 3001;
        private const int HelpButtonMetaDataId = 3002;
        private const int OKButtonMetaDataId = 3003;
        private const int CancelButtonMetaDataId = 3004;
        private const int DuplicateNameValidationMessageMetaDataId = 3005;
        /// <summary>
        /// Field name passed to the dialog; it has the same text as the Value property used in the
        /// not-found message.
        /// </summary>
        private const string FieldName = "Value";
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public OpenUserLookup4Command(ApplicationModule module) : base(module) { }

        /// <summary>
        /// Gets or sets the UserLookup4 info object associated with this IAddInCommand.
        /// </summary>
        public UserLookup4Info UserLookupInfo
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
                return AdministrationModuleErrorCode.OpenUserLookup4;
            }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Null means the selected entry could not be resolved to a full object, so the user is
            // told and the command returns before any dialog opens.
            UserLookup4 item = RetrieveBOMObject(UserLookupInfo);

            if (item == null)
            {
                DisplayItemNotInLookupTableMessage(UserLookupInfo.Value, UserLookup4LookupTableNameId);
                return;
            }

            // open the dialog - Modified type since we are modifying one
            UserLookupCommonDialog<UserLookup4> dialog = new UserLookupCommonDialog<UserLookup4>(item, EditableObjectChangeType.Modified, MetadataHelper, Finder, Persist, Notify, FieldName);            
            // The dialog runs modally. Saving and change notification are delegated to the Persist
            // and Notify callbacks passed above, not done here.
            DialogResult result = dialog.ShowDialog();

            // Only OK updates ModifiedInfoObject; every other result leaves it unchanged and
            // cancels the args.
            if (result == DialogResult.OK)
            {                
                ModifiedInfoObject = RetrieveInfoObject(item.Id);
            }
            else
            {
                // args can be null when the command runs without event arguments, so Cancel is set
                // only when args is present.
                if (args != null)
                {
                    args.Cancel = true;
                }
            }
        }

        protected override UserLookup4 GetBOMObject(DBSession dbSession, UserLookup4Info tInfoObject)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, tInfoObject);
        }

        /// <summary>
        /// dbSession is unused. The method walks the cached UserLookUp4Infos in order and returns
        /// the first entry whose Id equals id, or null if the loop finds none. For example, id 9
        /// with cached ids 2, 9 and 15 stops at the second entry.
        /// </summary>
        protected override UserLookup4Info GetInfoObject(DBSession dbSession, int id)
        {
            UserLookup4InfoCollection infos = AdministrationAddIn.Instance.DataCache.UserLookUp4Infos;

            foreach (UserLookup4Info anInfo in infos)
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
        /// Returns a newly built helper on every read, made from the form, label, text box, button
        /// and duplicate-name ids.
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
        /// Passed to the dialog as the callback that finds UserLookup4 entries by name through the
        /// service.
        /// </summary>
        private BindingCollection<UserLookup4> Finder(DBSession dbSession, string name)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.FindUserLookup4ByName(dbSession, name);
        }

        /// <summary>
        /// Virtual save hook; the dialog calls it through a delegate and supplies the session.
        /// </summary>
        protected virtual void Persist(DBSession dbSession, UserLookup4 editingItem)
        {
            AdministrationAddIn.Instance.AdministrationModule.Service.PersistUserLookup4(dbSession, editingItem);
        }

        /// <summary>
        /// Virtual notification hook that raises UserLookup4Changed with this command as sender and
        /// the item plus change type as data.
        /// </summary>
        protected virtual void Notify(UserLookup4 editingItem, EditableObjectChangeType editableObjectChangeType)
        {
            UserLookup4ChangeEventArgs args = new UserLookup4ChangeEventArgs(editingItem, editableObjectChangeType);
            AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup4Changed(this, args);
        }

        #endregion //Helper methods

        #region Cloneable Members

        /// <summary>
        /// CloneProperties copies the base properties, which is all the state this command has
        /// because it declares only constants.
        /// </summary>
        public override object Clone()
        {
            OpenUserLookup4Command command = new OpenUserLookup4Command(this.Module);
            CloneProperties(command); 
            return command;
        }
        #endregion //Cloneable Members
    }
}
