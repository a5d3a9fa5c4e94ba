/*
 * Pairs each administration menu key string with an integer ID and names F9 as the console
 * shortcut. The members are internal, so only this assembly can use them, even though the class
 * itself is public.
 */
using System;
using System.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public static class AdministrationMenuBarKeys
    {
        /// <summary>
        /// Keys take the form group dot item, with Tools or Help as the group.
        /// </summary>
        internal const string ToolsAdminConsole = "Tools.AdminConsole";
        internal const Int32 ToolsAdminConsoleId = 1870;

        internal const string ToolsSupportCenter = "Tools.SupportCenter";
        internal const Int32 ToolsSupportCenterId = 2082;

        internal const string ToolsConfigurationWizard = "Tools.ConfigurationWizard";
        internal const Int32 ToolsConfigurationWizardId = 3579;

        internal const string ToolsUserPreferences = "Tools.UserPreferences";
        internal const Int32 ToolsUserPreferencesId = 3866;

        internal const string HelpGettingStarted = "Help.GettingStarted";
        internal const Int32 HelpGettingStartedId = 3744;

        // Key that fires the command (Administration Console)
        internal const Keys AdministrationConsoleShortcutKeys = Keys.F9;
    }
}
