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
    #region Command Handler for NewUserLookup3Command
    ///<summary>
    ///This class defines the Command Handler for the NewUserLookup3Command Command.
    ///</summary>
    [CommandHandler("NewUserLookup3")]
    public class NewUserLookup3Command : CreateEntityCommand
    {
        // Virtual dialog resource Ids
        private const int FormTitleMetaDataId = 2992;
        /// <summary>
        /// Lookup3 uses ids 2992 to 2998.
        /// </summary>
        private const int DescriptionLabelMetaDataId = 2993;
        private const int ValueTextBoxMetaDataId = 2994;
        private const int HelpButtonMetaDataId = 2995;
        private const int OKButtonMetaDataId = 2996;
        private const int CancelButtonMetaDataId = 2997;
        private const int DuplicateNameValidationMessageMetaDataId = 2998;
        private const string FieldName = "Value";


		private UserLookup3 _userLookup3;
		/// <summary>
		/// constructor
		/// </summary>
        public NewUserLookup3Command(ApplicationModule module)
            : base(module)
		{
		}

		/// <summary>
		/// gets/sets the item being edited
		/// </summary>
		protected UserLookup3 UserLookup3
		{
			get { return _userLookup3; }
			set { _userLookup3 = value; }
		}

        protected override ErrorCode ErrorCode
		{
			// This error code tells Lookup3 failures apart from those of the other lookup lists.
			get { return AdministrationModuleErrorCode.NewUserLookup3; }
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
			this.UserLookup3 = new UserLookup3();
			
            //instantiate and show the virtual not persisted dialog to enter and validate the new item name
            UserLookupCommonDialog<UserLookup3> dlg = new UserLookupCommonDialog<UserLookup3>(this.UserLookup3,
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
                this.NewEntity = this.UserLookup3;
                // The Id is assigned by Persist during the dialog, so this refresh is only valid
                // after OK.
                this.NewEntityInfo = this.RefreshInfoObject(this.UserLookup3.Id);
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
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetUserLookup3Info(dbSession, Id);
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
        /// Finds a UserLookup3 item with the specified name
		/// </summary>
		/// <param name="dbSession">Database session</param>
		/// <param name="name">The name of item to find</param>
        private BindingCollection<UserLookup3> Finder(DBSession dbSession, string name)
		{
            // The dialog treats any item returned here as a duplicate name.
            return AdministrationAddIn.Instance.AdministrationModule.Service.FindUserLookup3ByName(dbSession, name);
        }
		#endregion

		#region Persist function
		/// <summary>
		/// Writes back a UserLookup3 data container to the data store.
		/// </summary>
		/// <param name="dbSession">
		/// A data transport object containing the information about the session in/for which 
		/// to persist the object. 
		/// </param>
        /// <param name="editingItem">The UserLookup3 item being edited</param>
		protected virtual void Persist(DBSession dbSession, UserLookup3 editingItem)
		{
            // This method is virtual so a subclass can change how the item is saved. The dialog
            // calls it through the delegate.
            AdministrationAddIn.Instance.AdministrationModule.Service.PersistUserLookup3(dbSession, editingItem);
		}
		#endregion

		#region Notify function
		/// <summary>
		/// Fires the UserLookup3 changed event
		/// </summary>
        /// <param name="editingItem">The UserLookup3 item being modified</param>
		/// <param name="editableObjectChangeType">The type of change that will  occur on the object.</param>
        protected virtual void Notify(UserLookup3 editingItem, EditableObjectChangeType editableObjectChangeType)
		{
            UserLookup3ChangeEventArgs eventArgs = new UserLookup3ChangeEventArgs(editingItem, editableObjectChangeType);
            // Listeners use this event to refresh after a Lookup3 change.
            AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup3Changed(this, eventArgs);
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
            NewUserLookup3Command clone = new NewUserLookup3Command((base.Module));

			this.CloneProperties(clone);
			return clone;
		}
	}
    #endregion
}
