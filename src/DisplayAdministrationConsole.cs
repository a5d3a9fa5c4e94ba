/*
 * Opens the administration console as a modal dialog on a new database session. Before it opens,
 * the active window is repainted and the client cache checksums are reset. PanelToOpenName must be
 * set before the command runs, because its value is copied onto the shell just before the shell is
 * shown. The session is opened outside the try block and released in the finally block, so it is
 * closed and disposed even if building or showing the shell throws.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	[CommandHandler("DisplayAdministrationConsole")]
	public class DisplayAdministrationConsole : ApplicationCommand
	{
        /// <summary>
        /// Backing field for PanelToOpenName; the only other place it is read is when it is handed
        /// to the shell in ExecuteCore.
        /// </summary>
        private string _panelToOpenName;

		public DisplayAdministrationConsole(ApplicationModule module) : base(module)
		{
		}

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.DisplayAdministrationConsole; }
        }

        /// <summary>
        /// Gets or sets the name of the panel to open.
        /// </summary>
        /// <value>The name of the panel to open.</value>
        public string PanelToOpenName
        {
            get { return _panelToOpenName; }
            set { _panelToOpenName = value; }
        }

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
            // The window under the console is repainted first, so it is redrawn before the wait
            // cursor and the modal console take over.
            RefreshActiveWindow();

			using(new WaitCursor())
			{
				// Opened before the try so the finally block can always refer to it; if OpenNew
				// itself throws, there is nothing to release.
				DBSession dbSession				= DBSession.OpenNew(TDE.Credentials);
				try
				{
					using(AdministrationConsoleShell administrationConsoleShell = new AdministrationConsoleShell(dbSession))
					{
						using (Configuration configuration = ConfigurationFactory.GetInstance())
						{
							// The checksums are reset every time the console opens, and the
							// configuration instance is disposed straight after.
							configuration.ResetAllClientCacheChecksums();
						}

                        administrationConsoleShell.PanelToOpenName = PanelToOpenName;

                        // Blocks until the console is closed; the dialog result is not used.
                        administrationConsoleShell.ShowDialog();
					}
				}
				finally
				{
					// Close is called only while the session is still open, but Dispose runs in
					// every case.
					if (dbSession.IsOpen)
					{
						dbSession.Close();
					}
					dbSession.Dispose();
				}
			}
		}

        /// <summary>
        /// For an explorer window, the form that owns its browse control is refreshed; an editor
        /// window is cast to Form and refreshed; a null or any other kind of window is left alone.
        /// </summary>
        private void RefreshActiveWindow()
        {
            if (TDE.ActiveWindow != null)
            {
                if (TDE.ActiveWindow is IExplorer)
                {
                    (TDE.ActiveWindow as IExplorer).BrowseControl.ParentForm.Refresh();
                }
                else if (TDE.ActiveWindow is IEditor)
                {
                    (TDE.ActiveWindow as Form).Refresh();
                }
            }
        }

		public override object Clone()
		{
			// A new instance is built on the same module, and CloneProperties copies this
			// command's settings onto it.
			DisplayAdministrationConsole clone				= new DisplayAdministrationConsole(Module);
			CloneProperties(clone);
			return clone;
		}
	}
}
