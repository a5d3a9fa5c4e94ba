/*
 * Deletes a single user after confirmation, provided the user has no assets and is not a change
 * reviewer on a change-management policy. CanDeleteUser runs both checks and shows a dialog for
 * each one that fails, and the delete is skipped if either fails. A successful SaveChanges is
 * followed by a UserChanged event with the Deleted change type. A ProviderException during the
 * delete is shown as a lock message naming the user; other exceptions are rethrown.
 */
using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.Administration;
using BrariVan.Business.ChangeManagement;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("DeleteUserCommand")]
    public class DeleteUserCommand : DeleteBaseDataCommand
    {
        /// <summary>
        /// Localizer ids for the three dialogs this command can show: associations, reviewer and
        /// lock.
        /// </summary>
        private const int ClearUserAssociationsMessage = 3216;
        private const int ClearUserAssociationsTitle = 3215;
        const int UserIsReviewerOnChangeManagementPolicyErrorMessageId = 6144;
        const int UserIsReviewerOnChangeManagementPolicyErrorTitleMessageId = 6143;
        const int UserLockedTitle = 3687;
        const int UserLockedText = 3688;

        /// <summary>
        /// Multi-delete is off; only EntityId is deleted, and EntityIDs is never read.
        /// </summary>
        public DeleteUserCommand(ApplicationModule module) : base(module) 
        {
            this.SupportsMultiDelete = false;
        }

        #region Override

        public override object Clone()
        {
            DeleteUserCommand command = new DeleteUserCommand(base.Module);
            this.CloneProperties(command);
            command.EntityId = EntityId;
            return command;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.DeleteUserCommand; }
        }

        /// <summary>
        /// Sends the deletion to the module's Events rather than raising the base BaseDataDeleted
        /// event.
        /// </summary>
        private void RaiseBaseDataDeleted(User user)
        {
            AdministrationAddIn.Instance.AdministrationModule.Events.UserChanged(this, new UserChangeEventArgs(user, EditableObjectChangeType.Deleted));
        }

        protected override void ExecuteCore(
            object sender,
            CommandExecutionEventArgs args)
        {
            try
            {
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (dbSession = dbSession.Connect())
                    using (new WaitCursor())
                    {
                        // The prompt uses EntityName as {0}, the same as the other delete
                        // commands.
                        string message = string.Format(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteMessageId), EntityName);

                        // Answering No cancels before the user is loaded; the finally still closes
                        // the session.
                        if (TDE.ShowDialog(
                            message,
                            AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteCaptionId),
                            System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
                        {
                            args.Cancel = true;
                            return;
                        }

                        // The user is loaded once and reused by the checks, the delete and the
                        // event.
                        User user = AdministrationAddIn.Instance.AdministrationModule.Service.GetUser(dbSession, EntityId);

                        // If a check fails, nothing is deleted and the command is not marked
                        // cancelled; the dialogs from CanDeleteUser are the only feedback.
                        if (CanDeleteUser(user, dbSession))
                        {
                            try
                            {
                                AdministrationAddIn.Instance.AdministrationModule.Service.DeleteUser(dbSession, user);

                                dbSession.SaveChanges();
                                // The event is raised only after SaveChanges returns, so a failed
                                // save sends no change notice.
                                RaiseBaseDataDeleted(user);
                            }
                            catch (ProviderException)
                            {
                                // A ProviderException is shown as a lock message formatted with
                                // the user's full name; no rollback is attempted and the command
                                // is not cancelled.
                                string userName = user.FullName;
                                string objMsg = string.Format(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteUserCommand.UserLockedText), userName);
                                TDE.ShowDialog(
                                    objMsg,
                                    AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteUserCommand.UserLockedTitle),
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                }
                finally
                {
                    dbSession.Close();
                }
            }
            catch (Exception)
            {
                // Notify AOM to abort this process because an error occured.
                throw;
            }
        }

        /// <summary>
        /// Both checks run even when the first fails, so two dialogs can appear in a row. For
        /// example, a user with 3 assets who is also a reviewer gets the associations message, then
        /// the reviewer error, and the result is false.
        /// </summary>
        private bool CanDeleteUser(User user, DBSession dbSession)
        {
            bool success = true;

            // Any asset count above zero blocks the delete; the associations message is formatted
            // with EntityName.
            if (AdministrationAddIn.Instance.AdministrationModule.Service.GetAssetCount(dbSession, user) > 0)
            {
                success = false;
                string message = string.Format(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteUserCommand.ClearUserAssociationsMessage), EntityName);
                TDE.ShowDialog(
                    message,
                    AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteUserCommand.ClearUserAssociationsTitle),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            // The change-management service is created with the current credentials and disposed
            // right after the reviewer check.
            using (ChangeManagement changeManager = ChangeManagementFactory.GetInstance(TDE.Credentials))
            {
                if (changeManager.IsChangeReviewerOnPolicy(dbSession, user) == true)
                {
                    success = false;
                    string message = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteUserCommand.UserIsReviewerOnChangeManagementPolicyErrorMessageId);
                    string title = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteUserCommand.UserIsReviewerOnChangeManagementPolicyErrorTitleMessageId);
                    // This check's dialog uses the Error icon, while the associations dialog uses
                    // Exclamation.
                    TDE.ShowDialog(
                        message,
                        title,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            return success;
        }

        #endregion Override
    }
}
