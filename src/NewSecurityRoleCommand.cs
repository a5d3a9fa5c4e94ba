/*
 * Creates a public security role named from EntityName, with empty technician,
 * operation-permission and data-permission collections, and edits it in a SecurityPolicyDialog
 * that is given no session. Only after OK does it open a session and call UpdateRole with the
 * current credentials. It then publishes the dialog's role and the result of GetInfoObject for
 * that role's Id. Any other result clears NewEntity and NewEntityInfo and cancels. Unlike
 * NewPolicy, only administrator rights are checked, with no license check.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	[CommandHandler("NewSecurityRole")]
	public sealed class NewSecurityRoleCommand : CreateEntityCommand
	{
		#region Constructors

		public NewSecurityRoleCommand(ApplicationModule module) : base(module)
		{
		}

		#endregion

		#region Methods

		public override object Clone()
		{
			NewSecurityRoleCommand clone = new NewSecurityRoleCommand(Module);
			CloneProperties(clone);
			return clone;
		}
		#endregion

        #region Command Overrides

        #region ErrorCode

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.NewSecurityRole; }
        }
        #endregion

        #region AuthorizeCommand

        protected override void AuthorizeCommand()
        {
            // Only administrator rights are required; no license item is checked.
            ValidateAdministratorAuthorization();
        }
        #endregion

        #region ExecuteCore

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // This policy is not saved here; it only carries EntityName into the dialog.
            Policy policy = new Policy();

            TechnicianCollection technicians = new TechnicianCollection();
            SecurableDataPermissionDictionary dataPermissions = new SecurableDataPermissionDictionary();
            SecurableOperationPermissionDictionary operationPermissions = new SecurableOperationPermissionDictionary();
            // The role starts with the typed name, an empty string as its second argument, true,
            // and three new empty collections.
            SecurityRole securityRole = new SecurityRole(EntityName, string.Empty, true, technicians, operationPermissions, dataPermissions);
            securityRole.IsPublic = true;

            policy.Name = EntityName;

            using (SecurityPolicyDialog securityRoleDialog = new SecurityPolicyDialog(securityRole))
            {
                // The dialog's title is filled in from the policy's name.
                securityRoleDialog.Policy = policy;
                DialogResult result = securityRoleDialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // The session is opened only after OK, so cancelling never opens a connection.
                    DBSession dbSession =
                        DBSession.OpenNew(TDE.Credentials);
                    try
                    {
                        using (dbSession = dbSession.Connect())
                        {
                            using (Security security = SecurityFactory.GetInstance())
                            {
                                // The dialog has already added the role, so it is updated here
                                // with the current credentials rather than added a second time.
                                // The Security instance is disposed when the block ends.
                                security.UpdateRole(dbSession, TDE.Credentials, securityRoleDialog.SecurityRole);
                                // The dialog's SecurityRole is published rather than the local
                                // securityRole variable.
                                NewEntity = securityRoleDialog.SecurityRole;
                                // The role's Id is read after UpdateRole, inside the same
                                // connected session block.
                                NewEntityInfo = RefreshInfoObject(securityRoleDialog.SecurityRole.Id);
                            }
                        }
                    }
                    finally
                    {
                        dbSession.Close();
                    }

                    }



                else
                {
                    NewEntity = null;
                    NewEntityInfo = null;
                    // Cancel marks the create as abandoned for the caller.
                    args.Cancel = true;
                }

            }



        }
        #endregion

        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            // For an id, this returns the service's GetPolicy result.
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetPolicy(dbSession, Id);
        }

        #endregion
	}
}
