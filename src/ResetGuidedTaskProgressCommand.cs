using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;


namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Resets whether a user has seen portions of experience before
    /// Used when a user wants to see the information again
    /// </summary>
    [CommandHandler("ResetGuidedTaskProgress", "Reset your progress command")]
    public class ResetGuidedTaskProgressCommand : ApplicationCommand
    {
        private const int ResetGuidedTaskProgressTitleMetadataId = 6813;
        private const int ResetGuidedTaskProgressMessageMetadataId = 6812; 

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module">Application module</param>
        public ResetGuidedTaskProgressCommand(ApplicationModule module) : base(module)
        {
        }

        /// <summary>
        /// Create a copy of this command handler
        /// </summary>
        /// <returns>
        /// A deep copy of this command handler.
        /// </returns>
        public override object Clone()
        {
            // Builds the copy on the same module, and CloneProperties carries the base command
            // state over to it.
            ResetGuidedTaskProgressCommand newCommand = new ResetGuidedTaskProgressCommand(Module);
            this.CloneProperties(newCommand);
            return newCommand;
        }

        /// <summary>
        /// Gets the error code to throw if the command fails.
        /// </summary>
        /// <value>The error code.</value>
        protected override ErrorCode ErrorCode
        {
            get { return ExperienceModuleErrorCode.ResetProgressError; }
        }

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <param name="sender">The source of the command.</param>
        /// <param name="args">The <see cref="BrariVan.Application.Framework.AOM.CommandExecutionEventArgs"/> instance containing the event data.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {

                // ask the user if it's ok to reset their progress
            if (TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(ResetGuidedTaskProgressMessageMetadataId),
                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(ResetGuidedTaskProgressTitleMetadataId), System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                using (new BrariVan.Application.Framework.WinForms.WaitCursor())
                {
                    // reset the progress
                    ExperienceCommon.ResetGuidedTaskProgressForTechnician(TDE.Session.ClientIdentifier);

                    // update the Guided Task controls to reflect that there is no progress
                    ((ValuePropositionPanel)((ExperienceExplorer)TDE.ActiveExplorer).BrowseControl).ResetProgressOnAllTasks();
                }
            }
        }
    }
}
