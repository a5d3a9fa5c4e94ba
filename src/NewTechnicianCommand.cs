/*
 * Creates a technician named from EntityName and builds its TechnicianDialog before choosing how
 * to show it. When the sender is a ModuleSearchDialog, the dialog opens modeless and the method
 * returns early, leaving the dialog open and the outputs unset. Otherwise it is modal: OK
 * publishes the technician and its refreshed info, anything else clears them and sets Cancel, and
 * the dialog is disposed at the end. Authorization needs administrator rights or the on-the-fly
 * technician operation.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	[CommandHandler("NewTechnician")]
	public sealed class NewTechnicianCommand : CreateEntityCommand
	{
		#region Constructors

		public NewTechnicianCommand(ApplicationModule module) : base(module)
		{
		}

		#endregion

		#region Methods

		public override object Clone()
		{
			NewTechnicianCommand clone = new NewTechnicianCommand(Module);
			CloneProperties(clone);
			return clone;
		}
		#endregion

        #region Command Overrides

        #region ErrorCode

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.NewTechnician; }
        }
        #endregion

        #region AuthorizeCommand

        protected override void AuthorizeCommand()
        {
            // Passes for an administrator or for a user granted AddOnTheFlyTechnician.
            ValidateAdministratorAuthorizationOrOperation(AdministrationSecurableOperations.AddOnTheFlyTechnician);
        }
        #endregion

        #region ExecuteCore

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Technician technician = new Technician();
            technician.Name = EntityName;
            // Built before the branch, so both the modeless and the modal path use this one
            // instance.
            TechnicianDialog technicianDialog = new TechnicianDialog(technician, EditableObjectChangeType.Created);

            if (sender is ModuleSearchDialog)
            {
                technicianDialog.Show();
                // The early return skips the Dispose at the end, because the modeless dialog is
                // still on screen.
                return;
            }
            else
            {
                DialogResult result = technicianDialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    NewEntity = technician;
                    // The Id is read after OK, once the dialog is done with the technician object.
                    NewEntityInfo = RefreshInfoObject(technician.Id);
                }
                else
                {
                    NewEntity = null;
                    NewEntityInfo = null;
                    args.Cancel = true;
                }
            }

            // Reached only on the modal path, after the result has been handled.
            technicianDialog.Dispose();
        }

        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            // Fetches the technician's info object by id through the administration service.
            return AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnicianInfo(dbSession, Id);
        }

        #endregion

        #endregion
    }
}
