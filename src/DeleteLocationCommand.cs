/*
 * Deletes one or several locations in one transaction by calling the administration module's
 * service directly, rather than using the base class's reflection path. Once the user confirms,
 * the ids in EntityIDs, or just EntityId, are loaded and deleted in turn, and the deleted
 * locations are kept. Only after SaveChanges and the commit does each one produce a
 * LocationChanged event with the Deleted change type. On a ProviderException the batch is rolled
 * back and the location-locked dialog is shown.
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
    [CommandHandler("DeleteLocationCommand")]
    public class DeleteLocationCommand : DeleteBaseDataCommand
    {
        /// <summary>
        /// Localizer ids for this command's lock dialog; the base class's lock ids are not used.
        /// </summary>
        const int LocationLockedMessage = 3692;
        const int LocationLockedTitle = 3691;

        /// <summary>
        /// Built through the one-argument base constructor, so the base reflection settings stay
        /// null and are not needed by this ExecuteCore.
        /// </summary>
        public DeleteLocationCommand(ApplicationModule module) : base(module) 
        {
            this.SupportsMultiDelete = true;
        }

        #region Override

        /// <summary>
        /// Keeps the subclass type in the copy; EntityId is set explicitly after CloneProperties.
        /// </summary>
        public override object Clone()
        {
            DeleteLocationCommand command = new DeleteLocationCommand(base.Module);
            this.CloneProperties(command);
            command.EntityId = EntityId;
            return command;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.DeleteLocationCommand; }
        }

        /// <summary>
        /// Publishes to the module's Events instead of the base BaseDataDeleted event, so
        /// subscribers to BaseDataDeleted hear nothing from this command.
        /// </summary>
        private void RaiseBaseDataDeleted(Location location)
        {
            AdministrationAddIn.Instance.AdministrationModule.Events.LocationChanged(this, new LocationChangeEventArgs(location, EditableObjectChangeType.Deleted));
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

                    // A No answer cancels the command with no database changes; the finally still
                    // closes the session.
                    if (TDE.ShowDialog(messageStr,
                        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteCaptionId),
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
                    {
                        args.Cancel = true;
                        return;
                    }

                    // With EntityIDs null, the loop runs once for EntityId, so one path serves
                    // single and multiple deletes.
                    int[] entityIDs;
                    // If it's a multidelete, then get the entities that the user wants deleted.
                    if (EntityIDs == null)
                        entityIDs = new int[] { this.EntityId };
                    else
                        entityIDs = EntityIDs;

                    // Store the locations deleted
                    Dictionary<int, string> locationsDeleted = new Dictionary<int, string>(entityIDs.Length);
                    // Sized to the id count; filled during the loop and read only after the commit
                    // succeeds.
                    List<Location> deletedLocations = new List<Location>(entityIDs.Length);

                    // Begun before the inner try, so an error starting the transaction is not
                    // shown as a lock.
                    dbSession.BeginTransaction();

                    try
                    {
                        foreach (int locationId in entityIDs)
                        {
                            // Each location is fetched inside the transaction just before it is
                            // deleted; the first exception ends the loop.
                            Location location = AdministrationAddIn.Instance.AdministrationModule.Service.GetLocation(dbSession, locationId);
                            locationsDeleted.Add(location.Id, location.Name);
                            AdministrationAddIn.Instance.AdministrationModule.Service.DeleteLocation(dbSession, location);
                            // Deletion events are raised only after the commit succeeds.
                            deletedLocations.Add(location);
                        }

                        // SaveChanges writes the pending deletes before the commit, making the
                        // whole batch one unit.
                        dbSession.SaveChanges();
                        dbSession.CommitTransaction();

                        foreach (Location deletedLocation in deletedLocations)
                            RaiseBaseDataDeleted(deletedLocation);
                    }
                    catch (ProviderException)
                    {
                        // The Data Access Provider has thrown a Optimistic Lock Exception notify user.
                        string objMsg = string.Format(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteLocationCommand.LocationLockedMessage), "");
                        TDE.ShowDialog(objMsg,
                            AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteLocationCommand.LocationLockedTitle),
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                        // Rolls back every location deleted earlier in the loop; the command is
                        // neither cancelled nor rethrown, and no change events are sent.
                        dbSession.RollbackTransaction();
                    }
                }
            }
            finally
            {
                // Runs on every exit, including an uncaught exception, and closes the session.
                dbSession.Close();
            }
        }

        #endregion Override
    }
}
