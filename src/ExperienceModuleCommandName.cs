using System;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// This class takes care of the module command names.
    /// </summary>
    public static class ExperienceModuleCommandName
    {
        public const String SendUsAQuestion = "SendUsAQuestion";
        public const String SignUpForWebinar = "SignUpForWebinar";
        public const string StopGuidedTask = "StopGuidedTask";
        public const string ResetGuidedTaskProgress = "ResetGuidedTaskProgress";
    }
}
