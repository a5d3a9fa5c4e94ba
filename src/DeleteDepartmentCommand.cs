/*
 * Deletes one or several departments in a single transaction, calling the administration module's
 * service directly instead of using the base class's reflection path. After the user confirms,
 * each id in EntityIDs, or EntityId alone when EntityIDs is null, is loaded and deleted. After
 * SaveChanges and the commit, a DepartmentChanged event with the Deleted change type is published
 * for each department. A ProviderException rolls back the whole batch and shows the
 * department-locked dialog.
 */
using System;
using System.Collections.Generic;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("DeleteDepartmentCommand")]
    public class DeleteDepartmentCommand : DeleteBaseDataCommand
    {
        /// <summary>
        /// Localizer ids for the lock dialog, used here in place of the base class's
        /// ObjectLockedTitleID and ObjectLockedTextID.
        /// </summary>
        const int DepartmentLockedMessage = 3690;
        const int DepartmentLockedTitle = 3689;
        /// <summary>
        /// Uses the one-argument base constructor, so the base reflection fields stay null; the
        /// ExecuteCore override below does not read them.
        /// </summary>
        public DeleteDepartmentCommand(ApplicationModule module) 
            : base(module) 
        {
            this.SupportsMultiDelete = true;
        }

        #region Override

        /// <summary>
        /// Overridden so that the copy is a DeleteDepartmentCommand; only EntityId is copied
        /// explicitly after CloneProperties.
        /// </summary>
        public override object Clone()
        {
            DeleteDepartmentCommand command = new DeleteDepartmentCommand(base.Module);
            this.CloneProperties(command);
            command.EntityId = EntityId;
            return command;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.DeleteDepartmentCommand; }
        }

        /// <summary>
        /// The base method with the same name is private, so this is a separate method; it
        /// publishes to the module's Events, and BaseDataDeleted is never raised by this command.
        /// </summary>
        private void RaiseBaseDataDeleted(Department department)
        {
            AdministrationAddIn.Instance.AdministrationModule.Events.DepartmentChanged(this, new DepartmentChangeEventArgs(department, EditableObjectChangeType.Deleted));
        }
        protected override void ExecuteCore(
            object sender,
            CommandExecutionEventArgs args)
        {
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession = dbSession.Connect())
                using (new WaitCursor())
                {
                    // if the message is yes send it down below to delete and commit the change
                    string messageStr = string.Format(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteMessageId), EntityName);

                    // Answering No cancels before a transaction is begun; the finally still closes
                    // the session.
                    if (TDE.ShowDialog(messageStr,
                        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteCaptionId),
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
                    {
                        args.Cancel = true;
                        return;
                    }

                    // A missing EntityIDs falls back to a one-element array, so single and
                    // multiple deletes share one loop; for example, EntityIDs null and EntityId 7
                    // gives { 7 }.
                    int[] entityIDs;
                    // If it's a multidelete, then get the entities that the user wants deleted.
                    if (EntityIDs == null)
                        entityIDs = new int[] { this.EntityId };
                    else
                        entityIDs = EntityIDs;

                    // Store the departments deleted
                    Dictionary<int, string> departmentsDeleted = new Dictionary<int, string>(entityIDs.Length);
                    // Departments are held back until after the commit, so events go out only for
                    // deletions that were stored.
                    List<Department> deletedDepartments = new List<Department>(entityIDs.Length);

                    // Begun outside the inner try, so a failure here is not treated as a lock and
                    // propagates to the caller.
                    dbSession.BeginTransaction();

                    try
                    {
                        foreach (int departmentId in entityIDs)
                        {
                            // Each department is read and deleted in the same transaction; the
                            // first exception stops the loop.
                            Department department = AdministrationAddIn.Instance.AdministrationModule.Service.GetDepartment(dbSession, departmentId);
                            AdministrationAddIn.Instance.AdministrationModule.Service.DeleteDepartment(dbSession, department);
                            departmentsDeleted.Add(department.Id, department.Name);
                            // Kept so the deletion can be announced once the commit succeeds.
                            deletedDepartments.Add(department);
                        }

                        // Pending deletes are written before the commit; with several ids they are
                        // all stored at once or not at all.
                        dbSession.SaveChanges();
                        dbSession.CommitTransaction();
                        foreach (Department deletedDepartment in deletedDepartments)
                            RaiseBaseDataDeleted(deletedDepartment);
                    }
                    catch (ProviderException)
                    {
                        // The Data Access Provider has thrown a Optimistic Lock Exception notify user.
                        // The locked text is formatted with an empty argument, so no department
                        // name appears in it.
                        string objMsg = string.Format(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteDepartmentCommand.DepartmentLockedMessage), "");
                        TDE.ShowDialog(objMsg,
                            AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteDepartmentCommand.DepartmentLockedTitle),
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                        // The rollback undoes every department deleted earlier in the loop; the
                        // command is not marked cancelled, and no events are raised.
                        dbSession.RollbackTransaction();
                    }
                }
            }
            finally
            {
                // Closes the session on every exit, including the No answer and any exception
                // other than ProviderException, which is not caught here.
                dbSession.Close();
            }
        }

        #endregion Override
    }
}
