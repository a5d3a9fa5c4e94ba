/*
 * Command handler for "DisplaySupportCenter" that starts SupportCenter.exe from the product share
 * directory. In order, it checks that the share directory is configured, that it exists, and that
 * it contains the executable. At the first failed check it shows an error dialog naming the
 * missing path and returns. The process starts directly rather than through the shell, with the
 * share directory as its working directory.
 */
using System.Diagnostics;
using System.IO;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	[CommandHandler("DisplaySupportCenter")]
	public class LaunchSupportCenterCommand : ApplicationCommand
	{
		const string SupportCenterRelativeFilePath = @"SupportCenter.exe";

		public LaunchSupportCenterCommand(ApplicationModule module) : base(module) { }

		protected override ErrorCode ErrorCode { get { return AdministrationModuleErrorCode.LaunchSupportCenter; } }

		protected override void ExecuteCore( object sender, CommandExecutionEventArgs args )
		{
			DirectoryInfo root = TDE.ProductDeploymentValues.ShareDirectory;
			if( root == null )
			{
				TDE.ShowErrorDialog( AdministrationModuleErrorCode.UnableToLocateSharePath, "SharePath=null" );
				return;
			}

			string rootPath = root.FullName;
			if( !Directory.Exists( rootPath ) )
			{
				TDE.ShowErrorDialog( AdministrationModuleErrorCode.UnableToLocateSharePath, rootPath );
				return;
			}

			string supportCenterFilePath = Path.Combine( rootPath, SupportCenterRelativeFilePath );
			if( !File.Exists( supportCenterFilePath ) )
			{
				TDE.ShowErrorDialog( AdministrationModuleErrorCode.UnableToLocateSupportCenterExecutable, supportCenterFilePath );
				return;
			}

			// Disposing the Process object only releases its handle; the launched program keeps
			// running and is not awaited.
			using( new WaitCursor() )
			using( Process process = new Process() )
			{
				process.StartInfo.FileName = supportCenterFilePath;
				process.StartInfo.WorkingDirectory = rootPath;
				process.StartInfo.UseShellExecute = false;
				process.Start();
			}
		}

		public override object Clone()
		{
			// Builds a new command on the same module and copies its properties through the base
			// class.
			LaunchSupportCenterCommand clone = new LaunchSupportCenterCommand(Module);
			CloneProperties(clone);
			return clone;
		}
	}
}
