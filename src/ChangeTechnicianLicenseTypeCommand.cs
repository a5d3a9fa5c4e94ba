/*
 * Changes the license type of the selected technicians in one batch and then reports a result for
 * each technician in a modal outcome dialog. ExecuteCore reads the technician IDs and the target
 * license type from the event arguments. When the target is None, it first removes the logged-in
 * technician and records a suspended outcome for them. It then runs the batch change, which fills
 * the lists of technicians lacking licenses and of failed technicians, and scans the remaining
 * ones for blank logins. The static ShowTechnicianActionOutcomes helper turns these ID lists into
 * one summary per technician and shows them under a localized action title.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Utility.Common;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{

    [CommandHandler("ChangeTechnicianLicenseType")]
    public sealed class ChangeTechnicianLicenseTypeCommand : ApplicationCommand
    {
        #region    .  LocalizationMetadataIds  .

        //the menu item
        private const int LicensingMenuItemMetadataId = 7130;

        //outcome dialog constants
        private const int OutcomeNamedActionMetadataId = 7132;
        /// <summary>
        /// Localizer label IDs. They are used to build the dialog title and the messages shown for
        /// each technician.
        /// </summary>
        private const int OutcomeConcurrentActionMetadataId = 7131;
        private const int OutcomeNoneActionMetadataId = 7133;
        private const int NotEnoughAvailableLicensesMetadataId = 7124;
        private const int BlankLoginWarningMetadataId = 7125;
        private const int CannotSetOwnLicenseToNoneMetadataId = 7126;
        private const int UnknownErrorMetadataId = 7144;        

        #endregion

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.UnableToChangeTechnicianLicenseType; }
        }

        public ChangeTechnicianLicenseTypeCommand(ApplicationModule module) : base(module)
        {
        }

        /// <summary>
        /// Only callers that pass the administrator security check may run the command.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            base.ValidateExecutionAuthorization(AdministrationSecurableOperations.AdministratorSecurity);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            using (WaitCursor waitCursor = new WaitCursor())
            {
                IdCollection allTechs = new IdCollection();
                IdCollection notEnoughLicensesTechs = new IdCollection();
                IdCollection failedTechs = new IdCollection();
                IdCollection blankLoginTechs = new IdCollection();
                List<OutcomeSummary> otherOutcomes = new List<OutcomeSummary>();
                // Defaults stay in place when args are not the license-change subtype: the ID
                // collection is empty, the method returns at the count check, and nothing is
                // changed or shown.
                LicenseTypeValue newLicenseTypeValue = LicenseTypeValue.None;

                if (args is ChangeTechnicianLicenseTypeEventArgs)
                {
                    allTechs = ((ChangeTechnicianLicenseTypeEventArgs)args).SelectedTechnicianIds;
                    newLicenseTypeValue = ((ChangeTechnicianLicenseTypeEventArgs)args).NewLicenseTypeValue;
                }

                if (allTechs.Count == 0)
                    return;

                //if the new license type of a technician is none and the technician is trying 
                //to change his own license, prohibits the action and report error.
                //remove his ID from the ID collection and add an outcomeSummary 
                if (newLicenseTypeValue == LicenseTypeValue.None)
                {
                    // The session opened here is replaced by the connected one in the using
                    // statement. The finally block therefore closes the connected session, or the
                    // unconnected one if Connect throws.
                    DBSession session = DBSession.OpenNew(TDE.Credentials);
                    try
                    {
                        using (session = session.Connect())
                        {
                            BrariVan.Core.BOM.Administration.Technician currentTech =
                                AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnicianByLogin(session, TDE.Credentials.PrincipalName);

                            // An administrator may not remove their own license. For example, if
                            // IDs 5 and 9 are selected with target None and 9 is the logged-in
                            // technician, 9 is taken out of the batch and listed as suspended with
                            // the localized message, and only 5 is changed.
                            if (allTechs.Contains(currentTech.Id))
                            {                            
                                allTechs.Remove(currentTech.Id);
                                
                                OutcomeSummary summary = new OutcomeSummary(currentTech.Name, Outcome.Suspended, Reason.None,
                                    AdministrationAddIn.Instance.Localizer.GetLabelLocalized(CannotSetOwnLicenseToNoneMetadataId));

                                otherOutcomes.Add(summary);
                            }                            
                        }
                    }
                    finally
                    {
                        session.Close();
                    }//dbsession
                }

                DBSession batchSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (batchSession = batchSession.Connect())
                    {
                        // The batch call fills notEnoughLicensesTechs and failedTechs by
                        // reference. ShowTechnicianActionOutcomes later reads these lists to mark
                        // technicians as suspended.
                        AdministrationAddIn.Instance.AdministrationModule.Service.ChangeTechnicianLicenseTypeInBatch(batchSession, allTechs, newLicenseTypeValue,
                           ref notEnoughLicensesTechs, ref failedTechs);

                        // Blank logins are looked for only when a license is being granted. A
                        // technician counts as warned only if the batch left them out of both
                        // failure lists, so each ID lands in at most one of the three lists.
                        if (LicenseTypeValue.None != newLicenseTypeValue)
                        {
                            //find all the selected technicians w/blank logins
                            foreach (int id in allTechs)
                            {
                                TechnicianInfo tech = AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnicianInfo(batchSession, id);

                                //this logic is dependant on the sproc...if we got any results with blank login, we can display the warning before we show the outcome dialog with the flaggable technicians.
                                if (String.IsNullOrEmpty(tech.Login) && !failedTechs.Contains(id) && !notEnoughLicensesTechs.Contains(id))
                                    blankLoginTechs.Add(id);
                            }
                        }
                    }
                }
                finally
                {
                    batchSession.Close();
                }//dbsession    

                string actionDescription = "";

                // The dialog title is the licensing menu label joined by " - " to the label for
                // the chosen action. A license type value not handled in this switch leaves the
                // title as an empty string.
                switch (newLicenseTypeValue)
                {
                    case LicenseTypeValue.Named:
                        actionDescription = String.Concat(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(LicensingMenuItemMetadataId),
                            " - ", AdministrationAddIn.Instance.Localizer.GetLabelLocalized(OutcomeNamedActionMetadataId));
                        break;

                    case LicenseTypeValue.Concurrent:
                        actionDescription = String.Concat(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(LicensingMenuItemMetadataId),
                            " - ", AdministrationAddIn.Instance.Localizer.GetLabelLocalized(OutcomeConcurrentActionMetadataId));
                        break;

                    case LicenseTypeValue.None:
                        actionDescription = String.Concat(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(LicensingMenuItemMetadataId),
                            " - ", AdministrationAddIn.Instance.Localizer.GetLabelLocalized(OutcomeNoneActionMetadataId));
                        break;
                }

                string notEnoughLicensesMessage = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(NotEnoughAvailableLicensesMetadataId);
                string blankLoginMessage = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(BlankLoginWarningMetadataId);

                // allTechs no longer holds a technician removed above, so that technician appears
                // only through otherOutcomes and is never listed twice.
                ShowTechnicianActionOutcomes(actionDescription, allTechs, notEnoughLicensesTechs, failedTechs,
                    blankLoginTechs, notEnoughLicensesMessage, blankLoginMessage, otherOutcomes);
            }
        }


        /// <summary>
        /// The copy shares the same module and takes the base command properties through
        /// CloneProperties.
        /// </summary>
        public override object Clone()
        {
            ChangeTechnicianLicenseTypeCommand cmd = new ChangeTechnicianLicenseTypeCommand(Module);
            base.CloneProperties(cmd);
            return cmd;
        }

        #region   .  Helper methods  .

        /// <summary>
        /// Builds one OutcomeSummary for each selected ID after the entries in otherOutcomes,
        /// looking up each technician's name in a single session. It then shows all summaries in a
        /// modal ActionOutcomeDialog.
        /// </summary>
        public static void ShowTechnicianActionOutcomes(string actionDescription, IdCollection selectedItems,
            IdCollection knownFailureItems, IdCollection unknownFailureItems, IdCollection warnedItems,
            String knownFailureMessage, String warnedMessage, List<OutcomeSummary> otherOutcomes)
        {
            List<OutcomeSummary> outcomeSummaries = new List<OutcomeSummary>();
            outcomeSummaries.AddRange(otherOutcomes);

            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    foreach (int id in selectedItems)
                    {
                        OutcomeSummary outcomeSummary = null;
                        BrariVan.Core.BOM.Administration.TechnicianInfo tech = AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnicianInfo(session, id);

                        // The lists are checked in this order: known failure, unknown failure,
                        // warning, then plain success. A technician found in several lists gets
                        // only the first match, so a failure always outranks a blank-login
                        // warning.
                        if (knownFailureItems.Contains(tech.Id))
                        {
                            outcomeSummary = new OutcomeSummary(tech.Name, Outcome.Suspended, Reason.None, knownFailureMessage);
                        }
                        else if (unknownFailureItems.Contains(tech.Id))
                        {
                            // Unknown failures share one fixed localized message rather than a
                            // caller-supplied one.
                            outcomeSummary = new OutcomeSummary(tech.Name, Outcome.Suspended, Reason.None,
                                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(UnknownErrorMetadataId));
                        }
                        else if (warnedItems.Contains(tech.Id))
                        {
                            outcomeSummary = new OutcomeSummary(tech.Name, Outcome.Successful, Reason.Warned, warnedMessage);
                        }
                        else if (selectedItems.Contains(tech.Id))
                        {
                            // Every remaining technician is recorded as successful with an empty
                            // message.
                            outcomeSummary = new OutcomeSummary(tech.Name, Outcome.Successful, Reason.Normal, string.Empty);
                        }

                        outcomeSummaries.Add(outcomeSummary);
                    }
                }
            }
            finally
            {
                session.Close();
            }

            // The dialog is created only after the session is closed, so no database connection
            // stays open while it is shown. The using block disposes the dialog once the user
            // closes it.
            using (ActionOutcomeDialog dlg = new ActionOutcomeDialog(actionDescription, outcomeSummaries, "ActionOutcomeDialog.OutcomeSummary", "OutcomeSummary"))
            {
                dlg.ShowDialog();
            }
        }
        #endregion
    }
}
