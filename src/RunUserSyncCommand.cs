/*
 * Runs the external user synchronization program for the logged-on client, then tells the
 * administration module that users changed and stores the program's exit code in Result. The
 * install folder comes from a registry value; the constructor disables the command and shows a
 * not-installed dialog when that value is absent, and execution checks the folder and executable
 * again before launching. The client's login name and decrypted password are passed quoted on the
 * command line, with a wizard switch when the args ask for it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Microsoft.Win32;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.AOM.Security;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Utility.Encryption;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("RunUserSync")]
    public class RunUserSyncCommand : ApplicationCommand
    {
        #region Constants

        private static readonly string UserSyncRelativeFilePath = "bin\\TIUserSync.exe";

        private static readonly string UserSynchRegularModeArguments = "/u {0} /p {1}";
        private static readonly string UserSynchWizardModeArguments = UserSynchRegularModeArguments + " /wizard";
        
		private const int UserSynchNotInstalledMetadataId = -1;
		private const int UserSynchNotInstalledTitleMetadataId = 1;
        #endregion

        #region ApplicationCommand Members

        protected override ErrorCode ErrorCode
        {
            get
            {
                return AdministrationModuleErrorCode.RunUserSyncCommand;
            }
        }

        #region Constructors
        public RunUserSyncCommand(ApplicationModule module)
            : base(module)
        {
            // The check runs in the constructor, so every new instance, including each clone,
            // repeats it and shows the dialog again when the program is missing.
            Enabled = UserSyncIsAvailable();
            if (!Enabled)
            {
				TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(UserSynchNotInstalledMetadataId),
					AdministrationAddIn.Instance.Localizer.GetLabelLocalized(UserSynchNotInstalledTitleMetadataId));
                
            }
        }
        #endregion
        #region Privates

        public static bool UserSyncIsAvailable()
        {
            object registryValue =
                Registry.GetValue(ConfigurationConstants.UserSyncRootRegistryKey,
                                  ConfigurationConstants.InstallationFolderRegistryValueName, null);
            // Registry.GetValue returns null both when the key is missing and, with a null
            // default, when the value is missing, so either case counts as not installed.
            return !(registryValue == null);
        }

        private static string QuoteArgument(string value)
        {
            // Quotes follow the usual Windows command-line rules: backslashes before a quote are
            // doubled and the quote is escaped, so a"b becomes a\"b; trailing backslashes are
            // doubled so they cannot escape the closing quote, so x\ becomes x\\. A null value
            // becomes an empty quoted argument.
            string escaped = Regex.Replace(value ?? string.Empty, @"(\\*)""", @"$1$1\""");
            escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
            return "\"" + escaped + "\"";
        }
        #endregion

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            object registryValue =
                        Registry.GetValue(ConfigurationConstants.UserSyncRootRegistryKey,
                                          ConfigurationConstants.InstallationFolderRegistryValueName, null);
            //if the program can't be locate, the value of the Keypath returned is null
            string registryPath = (string) registryValue;
            
            // A missing registry value leaves registryPath null, and Directory.Exists returns
            // false for null, so this check also catches an uninstalled program.
            if (!Directory.Exists(registryPath))
            {
                TDE.ShowErrorDialog(AdministrationModuleErrorCode.UnableToLocateSharePath, registryPath);
                return;
            }
            
            string fullPath = Path.Combine(registryPath, UserSyncRelativeFilePath);
            
            if (!File.Exists(fullPath))
            {
                TDE.ShowErrorDialog(AdministrationModuleErrorCode.UnableToLocateUserSyncExecutable, fullPath);
                return;
            }
            
            using (new WaitCursor())
            {
                string arguments = string.Empty;
                UserSynchArgs commandArgs = args as UserSynchArgs;
                // An empty or null stored password is passed as it is; only a non-empty one is
                // decrypted.
                string password = TDE.Session.ClientPassword;
                if(!string.IsNullOrEmpty(password))
                    password = ComponentEncryption.DecryptData(TDE.Session.ClientPassword);
     
                // Only UserSynchArgs with WizardMode set add the /wizard switch; any other args,
                // or none, use regular mode.
                if (commandArgs != null && commandArgs.WizardMode)
                {
                    arguments = string.Format(UserSynchWizardModeArguments, QuoteArgument(TDE.Session.ClientLoginName), QuoteArgument(password));
                }
                else
                {
                    arguments = string.Format(UserSynchRegularModeArguments, QuoteArgument(TDE.Session.ClientLoginName), QuoteArgument(password));
                }

                Process RunUserSyncProcess = Process.Start(fullPath, arguments);
				// The UI thread blocks here under the wait cursor until the sync program exits, so
				// the change event and exit code always follow a finished run.
				RunUserSyncProcess.WaitForExit();
                //Create an event in order to refresh the Window (New User)

                UserChangeEventArgs eventArgs = new UserChangeEventArgs(null, EditableObjectChangeType.Modify);
                AdministrationAddIn.Instance.AdministrationModule.Events.UserChanged(this, eventArgs);
                this.Result = RunUserSyncProcess.ExitCode;
            }
        }

        public override object Clone()
        {
            RunUserSyncCommand newCommand = new RunUserSyncCommand(this.Module);
            CloneProperties(newCommand);
            return newCommand;
        }
        #endregion
    }
}
