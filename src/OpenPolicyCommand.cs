/*
 * Opens an existing policy, chosen as a PolicyInfo, for editing by an administrator. ExecuteCore
 * resolves the info to a full Policy. If that gives null, it reports the item as missing from the
 * lookup table and stops. Otherwise the policy is edited in a dialog that shares a new session. On
 * OK, ModifiedInfoObject is reloaded for the policy's id, the session's changes are saved and a
 * Modified notification follows. Otherwise Cancel is set when event args were supplied.
 * GetBOMObject and GetInfoObject are the service lookups for this info type and full type.
 */
using System;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.Localization;
using BrariVan.Core.BOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	[CommandHandler("OpenPolicy")]
	public sealed class OpenPolicyCommand : ComboBoxOpenEntityCommand<PolicyInfo, Policy>
	{
		#region Constructors

		public OpenPolicyCommand(ApplicationModule module) : base(module)
		{
		}

		#endregion

		#region Properties

		public PolicyInfo PolicyInfo
		{
			// PolicyInfo is a typed name for the base class's InfoObject; both refer to the same
			// value.
			get { return InfoObject; }
			set { InfoObject = value; }
		}
		#endregion

		#region Methods

		public override object Clone()
		{
			OpenPolicyCommand clone = new OpenPolicyCommand(Module);
			CloneProperties(clone);
			return clone;
		}
		#endregion


        #region Command Overrides

        #region ErrorCode

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.OpenPolicy; }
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
            Policy policy = RetrieveBOMObject(PolicyInfo);
            
            if (policy == null)
            {
                // The info object's name and -1 are passed to the message.
                DisplayItemNotInLookupTableMessage(PolicyInfo.Name, -1);
                return;
            }

            DialogResult result = DialogResult.None;
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);

            try
            {
                using (SecurityPolicyDialog policyDialog = new SecurityPolicyDialog(policy,dbSession))
                {
                    result = policyDialog.ShowDialog();
                    // Replaced with the dialog's instance, so the Id used below belongs to the
                    // policy the dialog holds.
                    policy = policyDialog.Policy;

                    if (result == DialogResult.OK)
                    {
                        try
                        {
                            using (dbSession = dbSession.Connect())
                            {

                                // The refreshed info is fetched before SaveChanges, on the same
                                // connected session.
                                ModifiedInfoObject = RetrieveInfoObject(policy.Id);
                                dbSession.SaveChanges();
                            }

                            // Raised only after the block above completes without throwing.
                            policyDialog.InvokePolicyNotification(EditableObjectChangeType.Modified);
                        }
                        finally
                        {
                            dbSession.Close();
                        }
                    }
                    else if (args != null)
                    {
                        args.Cancel = true;
                    }
                }
            }

            finally
            {
                dbSession.Close();
            }

        }
        #endregion

        protected override Policy GetBOMObject(DBSession dbSession, PolicyInfo policyInfo)
        {
            // The service converts the info object into a full Policy on the given session.
            return AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, policyInfo);
        }

        protected override PolicyInfo GetInfoObject(DBSession dbSession, int id)
        {
            // Fetches a policy's info object by id through the administration service.
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetPolicyInfo(dbSession, id);
        }

        #endregion
	}
}
