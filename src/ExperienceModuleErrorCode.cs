/*
 * Declares the experience module's error codes. Each is a static instance that pairs a code string
 * in the Module.Experience series with a default message given by an attribute.
 */
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class ExperienceModuleErrorCode : ErrorCode
    {
        /// <summary>
        /// Protected, so new codes come only from the static fields here or from subclasses.
        /// </summary>
        protected ExperienceModuleErrorCode(string code)
            : base(code)
        {
        }

        /// <summary>
        /// The commands return these codes through their ErrorCode overrides, and ExperienceCommon
        /// passes RetreiveGuidedTaskLogs to its error dialog.
        /// </summary>
        [DefaultErrorMessage("Failed to stop the running task.")]
        public static readonly ExperienceModuleErrorCode StopRunningTaskError = new ExperienceModuleErrorCode("Module.Experience.001");
        
        [DefaultErrorMessage("Failed to reset progress.")]
        public static readonly ExperienceModuleErrorCode ResetProgressError = new ExperienceModuleErrorCode("Module.Experience.002");

        [DefaultErrorMessage("Failed to send question.")]
        public static readonly ExperienceModuleErrorCode SendQuestionError = new ExperienceModuleErrorCode("Module.Experience.003");

        [DefaultErrorMessage("Failed to sign up for webinar.")]
        public static readonly ExperienceModuleErrorCode SignUpForWebinarError = new ExperienceModuleErrorCode("Module.Experience.004");

        [DefaultErrorMessage("Failed to retrieve completed guided tasks.")]
        public static readonly ExperienceModuleErrorCode RetreiveGuidedTaskLogs = new ExperienceModuleErrorCode("Module.Experience.005");
        
        [DefaultErrorMessage("Failed to save completed guided tasks.")]
        public static readonly ExperienceModuleErrorCode SaveGuidedTaskLogs = new ExperienceModuleErrorCode("Module.Experience.006");

    }
}
