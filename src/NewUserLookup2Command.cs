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
    #region Command Handler for NewUserLookup2Command
    ///<summary>
    ///This class defines the Command Handler for the NewUserLookup2Command Command.
    ///</summary>
    [CommandHandler("NewUserLookup2")]
    public class NewUserLookup2Command : CreateEntityCommand
    {
        // Virtual dialog resource Ids
        private const int FormTitleMetaDataId = 2985;
        /// <summary>
        /// Lookup2 uses ids 2985 to 2991, the block that follows Lookup1's.
        /// </summary>
        private const int DescriptionLabelMetaDataId = 2986;
        private const int ValueTextBoxMetaDataId = 2987;
        private const int HelpButtonMetaDataId = 2988;
        private const int OKButtonMetaDataId = 2989;
        private const int CancelButtonMetaDataId = 2990;
        private const int DuplicateNameValidationMessageMetaDataId = 2991;
        private const string FieldName = "Value";


		private UserLookup2 _userLookup2;
		/// <summary>
		/// constructor
		/// </summary>
        public NewUserLookup2Command(ApplicationModule module)
            : base(module)
		{
		}

		/// <summary>
		/// gets/sets the item being edited
		/// </summary>
		protected UserLookup2 UserLookup2
		{
			get { return _userLookup2; }
			set { _userLookup2 = value; }
		}

        protected override ErrorCode ErrorCode
		{
			// This error code tells Lookup2 failures apart from those of the other lookup lists.
			get { return AdministrationModuleErrorCode.NewUserLookup2; }
		}




        /// <summary>
        /// Validates that the user who is executing this command has the authorization to do so.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // This is the same operation as the other lookup commands, so a single grant allows
            // adding to all five lists.
            this.ValidateAdministratorAuthorizationOrOperation(AdministrationSecurableOperations.AddOnTheFlyUserLookup);
        }

		/// <summary>
		/// Command execution logic
		/// </summary>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
            //instantiate a new item 
			this.UserLookup2 = new UserLookup2();
			
            //instantiate and show the virtual not persisted dialog to enter and validate the new item name
            UserLookupCommonDialog<UserLookup2> dlg = new UserLookupCommonDialog<UserLookup2>(this.UserLookup2,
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
                this.NewEntity = this.UserLookup2;
                // The Id is assigned by Persist during the dialog, so this refresh is only valid
                // after OK.
                this.NewEntityInfo = this.RefreshInfoObject(this.UserLookup2.Id);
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
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetUserLookup2Info(dbSession, Id);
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
        /// Finds a UserLookup2 item with the specified name
		/// </summary>
		/// <param name="dbSession">Database session</param>
		/// <param name="name">The name of item to find</param>
        private BindingCollection<UserLookup2> Finder(DBSession dbSession, string name)
		{
            // The dialog treats any item returned here as a duplicate name.
            return AdministrationAddIn.Instance.AdministrationModule.Service.FindUserLookup2ByName(dbSession, name);
        }
		#endregion

		#region Persist function
		/// <summary>
		/// Writes back a UserLookup2 data container to the data store.
		/// </summary>
		/// <param name="dbSession">
		/// A data transport object containing the information about the session in/for which 
		/// to persist the object. 
		/// </param>
        /// <param name="editingItem">The UserLookup2 item being edited</param>
		protected virtual void Persist(DBSession dbSession, UserLookup2 editingItem)
		{
            // This method is virtual so a subclass can change how the item is saved. The dialog
            // calls it through the delegate.
            AdministrationAddIn.Instance.AdministrationModule.Service.PersistUserLookup2(dbSession, editingItem);
		}
		#endregion

		#region Notify function
		/// <summary>
		/// Fires the UserLookup2 changed event
		/// </summary>
        /// <param name="editingItem">The UserLookup2 item being modified</param>
		/// <param name="editableObjectChangeType">The type of change that will  occur on the object.</param>
        protected virtual void Notify(UserLookup2 editingItem, EditableObjectChangeType editableObjectChangeType)
		{
            UserLookup2ChangeEventArgs eventArgs = new UserLookup2ChangeEventArgs(editingItem, editableObjectChangeType);
            // Listeners use this event to refresh after a Lookup2 change.
            AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup2Changed(this, eventArgs);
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
            NewUserLookup2Command clone = new NewUserLookup2Command((base.Module));

			this.CloneProperties(clone);
			return clone;
		}
	}
    #endregion
}
