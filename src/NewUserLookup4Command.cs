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
    #region Command Handler for NewUserLookup4Command
    ///<summary>
    ///This class defines the Command Handler for the NewUserLookup4Command Command.
    ///</summary>
    [CommandHandler("NewUserLookup4")]
    public class NewUserLookup4Command : CreateEntityCommand
    {
        // Virtual dialog resource Ids
        private const int FormTitleMetaDataId = 2999;
        /// <summary>
        /// Lookup4 uses ids 2999 to 3005.
        /// </summary>
        private const int DescriptionLabelMetaDataId = 3000;
        private const int ValueTextBoxMetaDataId = 3001;
        private const int HelpButtonMetaDataId = 3002;
        private const int OKButtonMetaDataId = 3003;
        private const int CancelButtonMetaDataId = 3004;
        private const int DuplicateNameValidationMessageMetaDataId = 3005;
        private const string FieldName = "Value";


		private UserLookup4 _userLookup4;
		/// <summary>
		/// constructor
		/// </summary>
        public NewUserLookup4Command(ApplicationModule module)
            : base(module)
		{
		}

		/// <summary>
		/// gets/sets the item being edited
		/// </summary>
		protected UserLookup4 UserLookup4
		{
			get { return _userLookup4; }
			set { _userLookup4 = value; }
		}

        protected override ErrorCode ErrorCode
		{
			// This error code tells Lookup4 failures apart from those of the other lookup lists.
			get { return AdministrationModuleErrorCode.NewUserLookup4; }
		}




        /// <summary>
        /// Validates that the user who is executing this command has the authorization to do so.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // All five lookup lists share this operation.
            this.ValidateAdministratorAuthorizationOrOperation(AdministrationSecurableOperations.AddOnTheFlyUserLookup);
        }

		/// <summary>
		/// Command execution logic
		/// </summary>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
            //instantiate a new item 
			this.UserLookup4 = new UserLookup4();
			
            //instantiate and show the virtual not persisted dialog to enter and validate the new item name
            UserLookupCommonDialog<UserLookup4> dlg = new UserLookupCommonDialog<UserLookup4>(this.UserLookup4,
																						  EditableObjectChangeType.New,
						                                                                  this.MetadataHelper,
						                                                                  Finder,
						                                                                  Persist,
						                                                                  Notify,
						                                                                  FieldName);
			
			// Inside the dialog, Finder checks for duplicates, Persist saves and Notify announces
			// the change. Here only the result is handled.
			DialogResult dialogResult = dlg.ShowDialog();
			
            //when user clicked the OK then set the output command properties
			if (dialogResult == DialogResult.OK)
            {
                this.NewEntity = this.UserLookup4;
                // The Id is assigned by Persist during the dialog, so this refresh is only valid
                // after OK.
                this.NewEntityInfo = this.RefreshInfoObject(this.UserLookup4.Id);
                // Cancel is reset to false so that an earlier true value does not hide the new
                // item.
                args.Cancel = false;
            }
			else
			{
				// On cancel both outputs are cleared, so the unsaved item is never handed back.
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
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetUserLookup4Info(dbSession, Id);
		}
		#endregion

        #region Common Dialog Data Handler

		#region MetadataHelper
		private UserLookupMetadataHelper MetadataHelper
		{
			get
			{
				// A new helper is built on every access. The cancel id comes before the OK id, and
				// that argument order must be kept.
				return new UserLookupMetadataHelper(FormTitleMetaDataId, DescriptionLabelMetaDataId, 
                                                        ValueTextBoxMetaDataId, HelpButtonMetaDataId, CancelButtonMetaDataId, OKButtonMetaDataId, 
														DuplicateNameValidationMessageMetaDataId);
			}
		}
		#endregion

		#region Called by Dialog

		#region Finder function
		/// <summary>
        /// Finds a UserLookup4 item with the specified name
		/// </summary>
		/// <param name="dbSession">Database session</param>
		/// <param name="name">The name of item to find</param>
        private BindingCollection<UserLookup4> Finder(DBSession dbSession, string name)
		{
            // The dialog treats any item returned here as a duplicate name.
            return AdministrationAddIn.Instance.AdministrationModule.Service.FindUserLookup4ByName(dbSession, name);
        }
		#endregion

		#region Persist function
		/// <summary>
		/// Writes back a UserLookup4 data container to the data store.
		/// </summary>
		/// <param name="dbSession">
		/// A data transport object containing the information about the session in/for which 
		/// to persist the object. 
		/// </param>
        /// <param name="editingItem">The UserLookup4 item being edited</param>
		protected virtual void Persist(DBSession dbSession, UserLookup4 editingItem)
		{
            // This method is virtual so a subclass can change how the item is saved. The dialog
            // calls it through the delegate.
            AdministrationAddIn.Instance.AdministrationModule.Service.PersistUserLookup4(dbSession, editingItem);
		}
		#endregion

		#region Notify function
		/// <summary>
		/// Fires the UserLookup4 changed event
		/// </summary>
        /// <param name="editingItem">The UserLookup4 item being modified</param>
		/// <param name="editableObjectChangeType">The type of change that will  occur on the object.</param>
        protected virtual void Notify(UserLookup4 editingItem, EditableObjectChangeType editableObjectChangeType)
		{
            UserLookup4ChangeEventArgs eventArgs = new UserLookup4ChangeEventArgs(editingItem, editableObjectChangeType);
            // Listeners use this event to refresh after a Lookup4 change.
            AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup4Changed(this, eventArgs);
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
            // The item being edited is not copied. The clone creates its own item when it runs.
            NewUserLookup4Command clone = new NewUserLookup4Command((base.Module));

			this.CloneProperties(clone);
			return clone;
		}
	}
    #endregion
}
