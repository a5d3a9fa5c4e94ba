/*
 * Implements the command that cancels the running guided task after a yes/no confirmation; the
 * command is enabled only while the guided task manager has a current step.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("StopGuidedTask", "Stop running task command")]
    public class StopGuidedTaskCommand : ApplicationCommand
    {
        private const int StopRunningTaskTitleMetadataId = 6811;
        private const int StopRunningTaskMessageMetadataId = 6810;

        public StopGuidedTaskCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            StopGuidedTaskCommand command = new StopGuidedTaskCommand(Module);
            CloneProperties(command);
            return command;
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return ExperienceModuleErrorCode.StopRunningTaskError; }
        }
        
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The && short-circuits, so no dialog appears when no step is running, for instance if
            // the task finished after the command was enabled; only a Yes answer cancels.
            if (GuidedTaskManager.Instance.CurrentStep != null
                && TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(StopRunningTaskMessageMetadataId), AdministrationAddIn.Instance.Localizer.GetLabelLocalized(StopRunningTaskTitleMetadataId),
                                    System.Windows.Forms.MessageBoxButtons.YesNo,
                                    System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                GuidedTaskManager.Instance.CancelCurrentTask();
            }
        }

        /// <summary>
        /// ExperienceExplorer revalidates commands on task start and completion events, which is
        /// when this condition is read again.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get { return GuidedTaskManager.Instance.CurrentStep != null; }
        }
    }
}
