/*
 * Edits an existing security role in a SecurityPolicyDialog and saves it with UpdateRole on a
 * session opened only after OK. The role comes from the sender argument, not from the SecurityRole
 * property, and a null sender ends the command at once. The dialog is given a Policy carrying the
 * role's name. On a non-OK result, Cancel is set only when event args exist, and no
 * ModifiedInfoObject is set on either path. Both base lookups return null here, so the role is
 * never resolved from an id or an info object.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;



namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("OpenSecurityRole")]
    public sealed class OpenSecurityRoleCommand : ComboBoxOpenEntityCommand<SecurityRole, SecurityRole>
    {
        #region Constructors

        public OpenSecurityRoleCommand(ApplicationModule module)
            : base(module)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Maps onto the base InfoObject; ExecuteCore does not read it.
        /// </summary>
        public SecurityRole SecurityRole
        {
            get { return InfoObject; }
            set { InfoObject = value; }
        }

        #endregion

        #region Methods

        public override object Clone()
        {
            OpenSecurityRoleCommand clone = new OpenSecurityRoleCommand(Module);
            CloneProperties(clone);
            return clone;
        }
        #endregion

        #region Command Overrides

        #region ErrorCode

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.OpenSecurityRole; }
        }
        #endregion

        #region AuthorizeCommand

        protected override void AuthorizeCommand()
        {
            // Only administrator rights are required.
            ValidateAdministratorAuthorization();
        }
        #endregion

        #region ExecuteCore

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // A non-null sender of another type makes this cast throw; a null sender passes the
            // cast and is caught by the check below.
            SecurityRole securityRole = (SecurityRole)sender;

            if (securityRole == null)
            {
                return;
            }

            DialogResult result = DialogResult.None;

            using (SecurityPolicyDialog securityRoleDialog = new SecurityPolicyDialog(securityRole))
            {
                // The dialog's title is filled in from the policy's name.
                securityRoleDialog.Policy = new Policy { Name = securityRole.Name };
                result = securityRoleDialog.ShowDialog();



                if (result == DialogResult.OK)
                {


                    // The session is opened only after OK, so cancelling never opens a connection.
                    DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                    try
                    {
                        using (dbSession = dbSession.Connect())
                        {
                            using (Security security = SecurityFactory.GetInstance())
                            {
                                // Saves the edited role from the dialog with the current
                                // credentials; the Security instance is disposed when its block
                                // ends.
                                security.UpdateRole(dbSession, TDE.Credentials, securityRoleDialog.SecurityRole);
                            }
                        }
                    }
                    finally
                    {
                        dbSession.Close();
                    }
                }
                else if (args != null)
                {
                    // args may be null when the command is run directly.
                    args.Cancel = true;
                }

            }
        }
        #endregion

        protected override SecurityRole GetBOMObject(DBSession dbSession, SecurityRole securityRole)
        {
            // Always returns null, for any input.
            return null;
        }

        protected override SecurityRole GetInfoObject(DBSession dbSession, int id)
        {
            // Always returns null, for any id.
            return null;
        }

        #endregion




    }
}
