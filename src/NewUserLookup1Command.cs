using System.Windows.Forms;
using System;


using DevExpress.Xpo;

using BrariVan.Core.Security;
using BrariVan.Core;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Framework.ErrorHandling;


namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    #region Command Handler for NewUserLookup1Command
    ///<summary>
    ///This class defines the Command Handler for the NewUserLookup1Command Command.
    ///</summary>
    [CommandHandler("NewUserLookup1")]
    public class NewUserLookup1Command : CreateEntityCommand
    {
        // Virtual dialog resource Ids
        private const int FormTitleMetaDataId = 2978;
        /// <summary>
        /// Each resource id is one higher than the last. Lookup1 uses 2978 to 2984, and each of the
        /// five lookup commands uses its own block of seven ids.
        /// </summary>
        private const int DescriptionLabelMetaDataId = 2979;
        private const int ValueTextBoxMetaDataId = 2980;
        private const int HelpButtonMetaDataId = 2981;
        private const int OKButtonMetaDataId = 2982;
        private const int CancelButtonMetaDataId = 2983;
        private const int DuplicateNameValidationMessageMetaDataId = 2984;
        /// <summary>
        /// FieldName is passed to the dialog as the name of the lookup item's field to edit and
        /// check.
        /// </summary>
        private const string FieldName = "Value";


		/// <summary>
		/// This holds only the item created by the most recent run of the command.
		/// </summary>
		private UserLookup1 _userLookup1;
		/// <summary>
		/// constructor
		/// </summary>
        public NewUserLookup1Command(ApplicationModule module)
            : base(module)
		{
		}

		/// <summary>
		/// gets/sets the item being edited
		/// </summary>
		protected UserLookup1 UserLookup1
		{
			get { return _userLookup1; }
			set { _userLookup1 = value; }
		}

        protected override ErrorCode ErrorCode
		{
			// This error code tells Lookup1 failures apart from those of the other four lookup
			// lists.
			get { return AdministrationModuleErrorCode.NewUserLookup1; }
		}




        /// <summary>
        /// Validates that the user who is executing this command has the authorization to do so.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // All five lookup lists share the AddOnTheFlyUserLookup operation, so one grant covers
            // adding values to every list.
            this.ValidateAdministratorAuthorizationOrOperation(AdministrationSecurableOperations.AddOnTheFlyUserLookup);
        }

		/// <summary>
		/// Command execution logic
		/// </summary>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
            //instantiate a new item 
			this.UserLookup1 = new UserLookup1();
			
            //instantiate and show the virtual not persisted dialog to enter and validate the new item name
            UserLookupCommonDialog<UserLookup1> dlg = new UserLookupCommonDialog<UserLookup1>(this.UserLookup1,
																						  EditableObjectChangeType.New,
						                                                                  this.MetadataHelper,
						                                                                  Finder,
						                                                                  Persist,
						                                                                  Notify,
						                                                                  FieldName);
			
			// The dialog drives the whole save. It uses Finder to check for duplicate names, then
			// Persist to save, then Notify to announce the change. This code only reads the result
			// afterwards.
			DialogResult dialogResult = dlg.ShowDialog();
			
            //when user clicked the OK then set the output command properties
			if (dialogResult == DialogResult.OK)
            {
                this.NewEntity = this.UserLookup1;
                // The Id exists only after Persist has run inside the dialog, so this refresh must
                // stay in the OK branch.
                this.NewEntityInfo = this.RefreshInfoObject(this.UserLookup1.Id);
                // Cancel is reset to false on success, so a true value left by earlier handling
                // does not block the new item.
                args.Cancel = false;
            }
			else
			{
				// On cancel both outputs are cleared, so a caller never sees the unsaved item.
				this.NewEntity = null;
                this.NewEntityInfo = null;
				args.Cancel = true;
			}
		}
		#region Get Target Information Object
		/// <summary>
		/// Performs the real lookup for a particular entity
		/// </summary>
		/// <param name="dbSession">  A data transport object containing the information about the session in/for which to lookup. </param>
		/// <param name="Id">The identifier of the information entity being refreshed.</param>
		/// <returns>The entity information object</returns>
		protected override object GetInfoObject(DBSession dbSession, int Id)
		{
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetUserLookup1Info(dbSession, Id);
		}
		#endregion

        #region Common Dialog Data Handler

		#region MetadataHelper
		private UserLookupMetadataHelper MetadataHelper
		{
			get
			{
				// A new helper is built on every access. The cancel id comes before the OK id,
				// which is not the order of the constants above, and must stay that way.
				return new UserLookupMetadataHelper(FormTitleMetaDataId, DescriptionLabelMetaDataId, 
                                                        ValueTextBoxMetaDataId, HelpButtonMetaDataId, CancelButtonMetaDataId, OKButtonMetaDataId, 
														DuplicateNameValidationMessageMetaDataId);
			}
		}
		#endregion

		#region Called by Dialog

		#region Finder function
		/// <summary>
        /// Finds a UserLookup1 item with the specified name
		/// </summary>
		/// <param name="dbSession">Database session</param>
		/// <param name="name">The name of item to find</param>
        private BindingCollection<UserLookup1> Finder(DBSession dbSession, string name)
		{
            // The dialog treats a match in this collection as a duplicate name and shows the
            // message at DuplicateNameValidationMessageMetaDataId.
            return AdministrationAddIn.Instance.AdministrationModule.Service.FindUserLookup1ByName(dbSession, name);
        }
		#endregion

		#region Persist function
		/// <summary>
		/// Writes back a UserLookup1 data container to the data store.
		/// </summary>
		/// <param name="dbSession">
		/// A data transport object containing the information about the session in/for which 
		/// to persist the object. 
		/// </param>
        /// <param name="editingItem">The UserLookup1 item being edited</param>
		protected virtual void Persist(DBSession dbSession, UserLookup1 editingItem)
		{
            // This method is virtual so that a subclass can change how the item is saved. The
            // dialog still calls it through the delegate.
            AdministrationAddIn.Instance.AdministrationModule.Service.PersistUserLookup1(dbSession, editingItem);
		}
		#endregion

		#region Notify function
		/// <summary>
		/// Fires the UserLookup1 changed event
		/// </summary>
        /// <param name="editingItem">The UserLookup1 item being modified</param>
		/// <param name="editableObjectChangeType">The type of change that will  occur on the object.</param>
        protected virtual void Notify(UserLookup1 editingItem, EditableObjectChangeType editableObjectChangeType)
		{
            UserLookup1ChangeEventArgs eventArgs = new UserLookup1ChangeEventArgs(editingItem, editableObjectChangeType);
            // This event is raised with this command as its sender. Listeners use it to update
            // their lists after a change.
            AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup1Changed(this, eventArgs);
		}
		#endregion
		#endregion
		
        #endregion

        ///<summary>
        ///Makes a copy of this command.
        ///</summary>
        ///<returns>
        ///Returns the copied instance of this command.
        ///</returns>
		public override object Clone()
		{
            // CloneProperties copies the base command's state. The item being edited is not
            // copied, because the clone creates its own item when it runs.
            NewUserLookup1Command clone = new NewUserLookup1Command((base.Module));

			this.CloneProperties(clone);
			return clone;
		}
	}
    #endregion
}
