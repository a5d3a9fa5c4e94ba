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
using BrariVan.Utility.Encryption;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    #region Command Handler for NewUserCommand
    ///<summary>
    ///This class defines the Command Handler for the NewUserCommand Command.
    ///</summary>
    [CommandHandler("NewUser")]
    public sealed class NewUserCommand : CreateEntityCommand
    {
        ///<summary>
        /// class constructor
        ///</summary>
        public NewUserCommand(ApplicationModule module)
            : base(module)
        {
        }
        


        ///<summary>
        ///Makes a copy of this command.
        ///</summary>
        ///<returns>
        ///Returns the copied instance of this command.
        ///</returns>
        public override object Clone()
        {
            // The clone is built from the same module, and CloneProperties then copies the base
            // command's state onto it, so the copy runs in the same module context as the
            // original.
            NewUserCommand clonedCommand = new NewUserCommand(this.Module);
            base.CloneProperties(clonedCommand);
            return clonedCommand;
        }


        ///<summary>
        ///Returns the error code associated to this command.
        ///</summary>
        ///<returns>
        ///The error code associated to this command.
        ///</returns>        
        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.NewUser; }
        }

        /// <summary>
        /// Validates that the user who is executing this command has the authorization to do so.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // Either administrator rights or the AddOnTheFlyUser operation lets a technician run
            // this command, so a technician who is not an administrator can still add users on the
            // fly.
            this.ValidateAdministratorAuthorizationOrOperation(AdministrationSecurableOperations.AddOnTheFlyUser);
        }

        ///<summary>
        ///Defines the command execution logic.
        ///</summary>
        ///<param name="sender">
        ///Object that raised the command execution event.
        ///</param>
        ///<param name="args">
        ///A CommandExecutionEventArgs instance which contains the context in which this command is executed.
        ///</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            User user = new User();
            // The name typed by the caller is used to pre-fill the full name, so the dialog opens
            // with the text already entered.
            user.FullName = this.EntityName;

			// When the command comes from the module search dialog, the user dialog opens modeless
			// and the method returns at once. In that case NewEntity, NewEntityInfo and
			// args.Cancel are never set here.
			if (sender is ModuleSearchDialog)
            {
                UserDialog newUserDialog = new UserDialog(user, EditableObjectChangeType.New);
                newUserDialog.Show();
            }
			else
			{
                // In the modal path the dialog is disposed when the using block ends. The result
                // must be read and acted on inside the block.
                using (UserDialog newUserDialog = new UserDialog(user, EditableObjectChangeType.New))
                {
                    DialogResult dialogResult = newUserDialog.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                        this.NewEntity = user;
                        // The summary record is fetched again by the new user's Id. This relies on
                        // the dialog having saved the user and given it an Id before it returned
                        // OK.
                        this.NewEntityInfo = this.RefreshInfoObject(user.Id);
                    }
                    else
                    {
                        // Any result other than OK, including closing the window, clears both
                        // outputs and cancels the command, so callers never receive a half-created
                        // user.
                        this.NewEntity = null;
                        this.NewEntityInfo = null;
                        
                        args.Cancel = true;
                    }
                }
			}

        }

        /// <summary>
        /// Performs a lookup in the data store using the entity identifier provided by the client.
        /// </summary>
        /// <param name="dbSession">
        /// A data transport object used to transfer data from the client to the server. 
        /// It contains information about the entity to lookup in the data store.
        /// </param>
        /// <param name="Id">The identifier of the information entity being refreshed.
        /// </param>
        /// <returns>
        /// The information data container that would have been fetched from the data store.
        /// </returns>
        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            // RefreshInfoObject calls this with the session and the Id of the user that was just
            // saved.
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetUserInfo(dbSession, Id);
        }
    }
    #endregion
}
