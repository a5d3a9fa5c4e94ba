using System;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// This class takes care of the module command names.
    /// </summary>
    public static class SelfServiceExperienceModuleCommandName
    {
        public const String SelfServiceExperienceModuleSampleCommand = "SelfServiceExperienceModuleSampleCommand";
        public const String LaunchSelfServiceWeb = "LaunchSelfServiceWeb";
    }
}
