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
    /// A class representing the command used by the menu item "Open User" present in the 
    /// context menu of the search results combobox.
    /// </summary>
    [CommandHandler("OpenUser")]
    public sealed class OpenUserCommand : ComboBoxOpenEntityCommand<UserInfo, User>
    {   
        #region Variables

        private User _user;

        #endregion //Variables

        #region Constructors        
        public OpenUserCommand(ApplicationModule module) : base(module) { }        
        #endregion
        
        #region Properties

        public UserInfo UserInfo
        {
            get { return InfoObject; }
        }

        public User User
        {
            get
            {
                // A User set from outside takes precedence; otherwise the user is loaded on every
                // read from the current info object.
                if (_user != null)
                    return _user;
                else
                    return RetrieveBOMObject(InfoObject);
            }

            set
            {
                _user = value;
            }
        }       
        #endregion

        #region Cloneable Members

        public override object Clone()
        {
            OpenUserCommand command = new OpenUserCommand(this.Module);

            CloneProperties(command); //this clones ApplicationCommand properties

            return command;
        }

        #endregion //Cloneable Members

        #region ApplicationCommand Overrides

        protected override ErrorCode ErrorCode
        {
            get
            {
                return AdministrationModuleErrorCode.OpenUser;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Read once into a local, because every read of the User property may load the user
            // again.
            User user = User;

            if (user == null)
            {
                // display message : "no longer exists, inactive or is not visible"
                DisplayItemNotInLookupTableMessage(UserInfo.FullName, 2759);
                return;
            }

            // Only one edit dialog per user may be open; a second one for the same Id gives a
            // warning and is cancelled.
            foreach (Form aForm in System.Windows.Forms.Application.OpenForms)
            {
                if (aForm is UserDialog && ((UserDialog)aForm).User.Id == user.Id)
                {
                    TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(6919),
                        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(6920),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);

                    // Here args is used without a null check, unlike the cancel branch after the
                    // dialog.
                    args.Cancel = true;
                    return;
                }
            }

            // Reached only when no open UserDialog is editing this user.
            OpenUserDialog(user, args);
        }

        /// <summary>
        /// Opens the user dialog, where the user can make any further modifications in the user or manage related information.
        /// </summary>
        private void OpenUserDialog(User user, CommandExecutionEventArgs args)
        {
            // Starts as None so that only an OK result refreshes the info object and any other
            // result cancels.
            DialogResult dialogResult = DialogResult.None;
            using (UserDialog userDialog = new UserDialog(user, EditableObjectChangeType.Modified))
            {
                //Do NOT select course Histroy tab as now it does not allow the user to open the userDialog when course
                // browser is already selected and course Histroy tab is double clicked.
                userDialog.SelectCourseHistoryTabOnStartup = false;

                dialogResult = userDialog.ShowDialog();
            }

            if (dialogResult == DialogResult.OK)
            {                
                // Reloading the info object after a save lets the search results show the saved
                // user.
                ModifiedInfoObject = RetrieveInfoObject(user.Id);
            }
            else
            {
                // Execution args may be null, so the cancel flag is set only when there are args
                // to carry it.
                if (args != null)
                {
                    args.Cancel = true;
                }
            } 
        }

        protected override UserInfo GetInfoObject(DBSession dbSession, int id)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetUserInfo(dbSession, id);
        }

        protected override User GetBOMObject(DBSession dbSession, UserInfo userInfo)
        {            
            return AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, userInfo);
        }
        
        #endregion
    }
}
