/*
 * Starts the support wizard executable found under the legacy server root of the product
 * deployment. The preconditions are checked in turn, namely a known root, an existing root folder
 * and an existing executable, and the first one that fails shows an error dialog with the
 * offending value and ends the command without launching anything.
 */
using System.Diagnostics;
using System.IO;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.AOM.Security;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("DisplaySupportWizard")]
    public class LaunchSupportWizardCommand : ApplicationCommand
    {
        #region Constants

        private const string SupportWizardRelativeFilePath = "Support\\SupportWizard.exe";

        #endregion

        public LaunchSupportWizardCommand(ApplicationModule module)
            : base(module)
        {
        }

        #region ApplicationCommand Members

        protected override ErrorCode ErrorCode
        {
            get
            {
                return AdministrationModuleErrorCode.LaunchSupportWizard;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            DirectoryInfo serverDirectory = TDE.ProductDeploymentValues.LegacyServerRoot;

            if (serverDirectory == null)
            {
                TDE.ShowErrorDialog(AdministrationModuleErrorCode.NoBrariVanServerDirectoryFound, "ServerPath=null");
                return;
            }

            string serverPath = serverDirectory.FullName;

            if (Directory.Exists(serverPath) == false)
            {
                TDE.ShowErrorDialog(AdministrationModuleErrorCode.NoBrariVanServerDirectoryFound, serverPath);
                return;
            }

            // With a root of <root>, the executable is expected at
            // <root>\Support\SupportWizard.exe.
            string fullPath = Path.Combine(serverPath, SupportWizardRelativeFilePath);

            if (File.Exists(fullPath) == false)
            {
				TDE.ShowErrorDialog(AdministrationModuleErrorCode.UnableToLocateSupportWizardExecutable, fullPath);
                return;
            }

            using (new WaitCursor())
            {
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = fullPath;
                    process.StartInfo.WorkingDirectory = serverPath;
                    // The wizard is started directly rather than through the shell, with the
                    // server root as its working directory.
                    process.StartInfo.UseShellExecute = false;
                    // The command does not wait for the wizard; disposing the Process object when
                    // the using ends only releases its handle and leaves the wizard running, so
                    // the wait cursor covers just the launch.
                    process.Start();
                }
            }
        }

        public override object Clone()
        {
            LaunchSupportWizardCommand newCommand = new LaunchSupportWizardCommand(this.Module);
            CloneProperties(newCommand);
            return newCommand;
        }

        #endregion
    }
}
