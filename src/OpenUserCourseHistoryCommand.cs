/*
 * Opens the user dialog for the user picked in a combo box, already on the course history tab, and
 * reports the saved user back through ModifiedInfoObject. The full user is taken from an assigned
 * User or else loaded from the selected info object; a user that cannot be loaded produces a
 * not-in-lookup-table message instead of the dialog, and cancelling the dialog marks the execution
 * as cancelled.
 */
using System;
using System.Text;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.AOM.Security;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("OpenUserCourseHistory")]
    public sealed class OpenUserCourseHistoryCommand : ComboBoxOpenEntityCommand<UserInfo, User>
    {
        #region Members

        User _user = null;

        #endregion

        public OpenUserCourseHistoryCommand(ApplicationModule module)
            : base(module)
        {
        }

        #region Properties

        public UserInfo UserInfo
        {
            get
            {
                return this.InfoObject;
            }
        }

        /// <summary>
        /// Only an assigned user is kept; otherwise each read loads the user again from InfoObject,
        /// and ExecuteCore reads it once into a local and reuses that.
        /// </summary>
        public User User
        {
            get
            {
                if (_user != null)
                {
                    return _user;
                }

                return RetrieveBOMObject(this.InfoObject);
            }
            set
            {
                _user = value;
            }
        }
        #endregion

        #region ApplicationCommand Members

        public override object Clone()
        {
            OpenUserCourseHistoryCommand newCommand = new OpenUserCourseHistoryCommand(this.Module);
            this.CloneProperties(newCommand);
            return newCommand;
        }


        protected override ErrorCode ErrorCode
        {
            get
            {
                return AdministrationModuleErrorCode.OpenUserCourseHistory;
            }
        }

        protected override void AuthorizeCommand()
        {
            base.AuthorizeCommand();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            User user = User;

            if (user == null)
            {
                // The message uses the selected info object's full name, so UserInfo must still be
                // set even when the user could not be loaded.
                DisplayItemNotInLookupTableMessage(this.UserInfo.FullName, 2759);
                return;
            }

            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;

            using (UserDialog dialog = new UserDialog(user, EditableObjectChangeType.Modify))
            {
                dialog.SelectCourseHistoryTabOnStartup = true;
                result = dialog.ShowDialog();
            }

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // After a save, the info object is read again by id so callers see the updated
                // values rather than the ones selected before editing.
                this.ModifiedInfoObject = RetrieveInfoObject(user.Id);
            }
            else //user cancelled
            {
                // With null args, a cancel is not reported to the caller.
                if (args != null)
                {
                    args.Cancel = true;
                }
            }
        }

        protected override UserInfo GetInfoObject(BrariVan.Core.DataAccess.DBSession dbSession, int id)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetUserInfo(dbSession, id);
        }

        protected override User GetBOMObject(BrariVan.Core.DataAccess.DBSession dbSession, UserInfo userInfo)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, userInfo);
        }

        #endregion
    }
}
