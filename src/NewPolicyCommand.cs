/*
 * Creates a public security policy named from EntityName. The user needs administrator rights and
 * a SecurityRole license item. A session is opened before the dialog and handed to it. After OK,
 * that session is connected, its pending changes are saved, a Created notification is raised, and
 * the dialog's Policy becomes NewEntity. Any other result clears the outputs and cancels. The
 * session is closed in a finally block on both paths.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;




namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	[CommandHandler("NewPolicy")]
	public sealed class NewPolicyCommand : CreateEntityCommand
	{
		#region Constructors

		public NewPolicyCommand(ApplicationModule module) : base(module)
		{
		}

		#endregion

		#region Methods

		public override object Clone()
		{
			NewPolicyCommand clone = new NewPolicyCommand(Module);
			CloneProperties(clone);
			return clone;
		}
		#endregion

        #region command Overrides

        #region ErrorCode

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.NewPolicy; }
        }
        #endregion

        #region AuthorizeCommand

        protected override void AuthorizeCommand()
        {
            // Both checks run, administrator rights first and then the license item.
            ValidateAdministratorAuthorization();
            ValidateLicense(LicenseItemName.SecurityRole);
        }
        #endregion

        #region ExecuteCore

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Policy policy = new Policy();
            policy.Name = EntityName;
            // Every policy made here starts out public.
            policy.IsPublic = true;
            // Opened before the dialog because the dialog is constructed with it.
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);

            try
            {
                using (SecurityPolicyDialog policyDialog = new SecurityPolicyDialog(policy, dbSession))
                {
                    DialogResult result = policyDialog.ShowDialog();

                    if (result == DialogResult.OK)
                    {

                        using (dbSession = dbSession.Connect())
                        {

                            // Commits whatever changes are pending on the session the dialog was
                            // given.
                            dbSession.SaveChanges();
                        }
                        // Raised only after the save, and only on the OK path.
                        policyDialog.InvokePolicyNotification(EditableObjectChangeType.Created);
                        // The dialog's Policy is used rather than the local variable, so NewEntity
                        // and the Id below come from the instance the dialog holds.
                        NewEntity = policyDialog.Policy;
                        NewEntityInfo = RefreshInfoObject(policyDialog.Policy.Id);
                    }
                    else
                    {
                        NewEntity = null;
                        NewEntityInfo = null;
                        args.Cancel = true;
                    }
                }
            }

            finally
            {
                // Runs after both OK and cancel, and also when the dialog throws.
                dbSession.Close();
            }

		}
        #endregion

        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetPolicyInfo(dbSession, Id);
        }

        #endregion
	}
}
