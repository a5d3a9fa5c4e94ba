/*
 * Deletes a single security policy by deleting the security role that has the same id. It first
 * refuses the two reserved policy ids, then asks the user to confirm. The policy object is read
 * before the delete so that it can be passed to the PolicyChanged event afterwards. No transaction
 * is begun; SaveChanges writes the deletion. Running the command needs administrator rights and
 * the SecurityRole license item.
 */
using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Core.Licensing;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("DeleteSecurityPolicyCommand")]
    public class DeleteSecurityPolicyCommand : DeleteBaseDataCommand
    {
        /// <summary>
        /// The admin and default policy ids; ExecuteCore refuses both before it opens a session.
        /// </summary>
        private const int AdminPolicyID = 2;
        private const int DefaultPolicyID = 1;
        private const int SystemPolicyTextId = 3415;
        private const int SystemPolicyTitleId = 3414;

        public DeleteSecurityPolicyCommand(ApplicationModule module)
            : base(module)
        {
            // Multi-delete is turned off; ExecuteCore acts only on EntityId and never reads
            // EntityIDs.
            this.SupportsMultiDelete = false;
        }

        #region Override

        public override object Clone()
        {
            DeleteSecurityPolicyCommand command = new DeleteSecurityPolicyCommand(base.Module);
            this.CloneProperties(command);
            command.EntityId = EntityId;
            return command;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.DeleteSecurityPolicyCommand; }
        }

        /// <summary>
        /// The administrator check runs first, then the license check for security roles; both must
        /// pass.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();

            ValidateLicense(LicenseItemName.SecurityRole);
        }

        private void RaiseBaseDataDeleted(Policy policy)
        {
            AdministrationAddIn.Instance.AdministrationModule.Events.PolicyChanged(this, new PolicyChangeEventArgs(policy, EditableObjectChangeType.Deleted));
        }
        protected override void ExecuteCore(
            object sender,
            CommandExecutionEventArgs args)
        {
            // For example, an EntityId of 2 shows the system-policy dialog and cancels the command
            // with no database work.
            if (EntityId == AdminPolicyID || EntityId == DefaultPolicyID)
            {
                string msg = AdministrationAddIn.Instance.Localizer[SystemPolicyTextId];
                string title = AdministrationAddIn.Instance.Localizer[SystemPolicyTitleId];
                TDE.ShowDialog(msg, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                args.Cancel = true;
                return;
            }

            try
            {
                // The inner finally closes the session, and any exception then passes to the outer
                // catch, which rethrows it unchanged.
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (dbSession = dbSession.Connect())
                    using (new WaitCursor())
                    {
                        // if the message is yes send it down below to delete and commit the change
                        string messageStr = string.Format(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteMessageId), EntityName);

                        if (TDE.ShowDialog(messageStr,
                            AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteCaptionId),
                            System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
                        {
                            args.Cancel = true;
                            return;
                        }

                        // The security object is disposed when this block ends, which is after the
                        // change event has been raised.
                        using (Security security = SecurityFactory.GetInstance())
                        {
                            // The policy and the role are both looked up by EntityId, so this
                            // relies on a policy and its role sharing one id.
                            Policy policy = AdministrationAddIn.Instance.AdministrationModule.Service.GetPolicy(dbSession, EntityId);
                            SecurityRole role = security.GetRole(dbSession, TDE.Credentials, EntityId);

                            security.DeleteRole(dbSession, TDE.Credentials, role);

                            // With no transaction, SaveChanges alone stores the deletion; any
                            // exception, ProviderException included, propagates to the caller.
                            dbSession.SaveChanges();
                            RaiseBaseDataDeleted(policy);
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

        #endregion Override
    }
}
