/*
 * Shows the getting-started panel docked to the right edge of the primary screen and shrinks the
 * console window that launched it to fill the space on its left. Only administrators can run it,
 * and the panel appears when the current technician's preferences ask for it or ForceShow is set.
 * A panel found in the application cache is reused; a new one gets handlers that re-maximize the
 * console when the panel closes and that, when its owner form closes while other explorers remain,
 * keep the panel open and re-run the command against another console window.
 */
using System.Windows.Forms;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("DisplayGettingStarted")]
    public class DisplayGettingStartedCommand : ApplicationCommand
    {
        private GettingStarted _gettingStartedWindow;
		private BrariVanForm _consoleWindow;
		/// <summary>
		/// When true, the panel is shown even if the technician's preference turns it off.
		/// </summary>
		private bool _forceShow = false;
		public bool ForceShow
		{
			get
			{
				return _forceShow;
			}
			set
			{
				_forceShow = value;
			}
		}

        public DisplayGettingStartedCommand(ApplicationModule module) : base(module)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return AdministrationModuleErrorCode.DisplayGettingStarted;
            }
        }

        /// <summary>
        /// Determines if the command can be executed.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                if (TDE.Security.IsAdministrator())
                {
                    return true;
                }

                return false;
            }
        }

        private void gettingStartedWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is only intercepted when more than one explorer is open and the close comes
            // from the owner form closing; any other close goes ahead and reaches
            // OnGettingStartedWindowClosed.
            if (TDE.Explorers.Count > 1 && e.CloseReason == CloseReason.FormOwnerClosing)
            {
                // Cancelling keeps the panel alive so it can be attached to a remaining console
                // window below.
                e.Cancel = true;
                _gettingStartedWindow = null;
                _gettingStartedWindow = (GettingStarted)TDE.Cache["GettingStarted"];

                //Note: relies on the ordering of the TracklIt Form Explorer and the GettingStarted Form being added in the TDE.Explorers list.
                _consoleWindow = (BrariVanForm)((IExplorer)TDE.Explorers[TDE.Explorers.Count - 2]).ParentForm;

                // Runs the command again with that console window as the sender.
                base.Execute(_consoleWindow);
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {

            // Only a BrariVanForm sender can host the panel; any other sender ends the command with
            // nothing shown.
            this._consoleWindow = sender as BrariVanForm;                //the ActiveWindow.

            if (this._consoleWindow == null)
            {
                return; //in this case the active window isn't proper, we wont show the GettingStarted form.
            }

	        // The preference is read for the logged-on principal, so each user's own setting
	        // decides whether the panel appears.
	        TechnicianPreferencesConfiguration techConfig = BrariVan.Business.Administration.Administration.ConfigurationManager.GetTechnicianPreferencesConfiguration( TDE.Session.PrincipalName);
	        bool showWindow = techConfig.ShowGettingStartedWindow;
			if (showWindow || ForceShow)
			{

                if(TDE.Cache.ContainsKey("GettingStarted"))
                {
                    this._gettingStartedWindow = (GettingStarted)TDE.Cache["GettingStarted"];
                }
                else
                {
					// Handlers are attached only to a newly created panel, so a cached panel keeps
					// the handlers it already has and is not subscribed twice.
					this._gettingStartedWindow = new GettingStarted();
					this._gettingStartedWindow.FormClosed += new FormClosedEventHandler(OnGettingStartedWindowClosed);
					this._gettingStartedWindow.FormClosing += new FormClosingEventHandler(gettingStartedWindow_FormClosing);
				}

                // The panel keeps its current width and takes the full working-area height; for
                // example, a 1920 by 1040 working area and a 300-wide panel put the panel at x =
                // 1620 and give the console a 1620 by 1040 area at the origin.
                int desiredWidth = this._gettingStartedWindow.Size.Width;
                int positionX = Screen.PrimaryScreen.WorkingArea.Width - desiredWidth;
                int desiredHeight = Screen.PrimaryScreen.WorkingArea.Height;

                // The start position must be set to Manual to keep the element right 
                // aligned. Any other start position will cause left alignment.
                this._gettingStartedWindow.StartPosition = FormStartPosition.Manual;
                this._gettingStartedWindow.SetBounds(positionX, 0, desiredWidth, desiredHeight);
                this._gettingStartedWindow.ActivateForm(_consoleWindow);
                // The console is set to Normal first, since bounds set on a maximized form would
                // not change its visible size.
                this._consoleWindow.WindowState = FormWindowState.Normal;
                this._consoleWindow.SetBounds(0, 0, positionX, desiredHeight);
                this._consoleWindow.Focus();
            }
        }

        public override object Clone()
        {
            DisplayGettingStartedCommand newCommand = new DisplayGettingStartedCommand(this.Module);
            CloneProperties(newCommand);
            return newCommand;
        }

        #region EventHandlers

        private void OnGettingStartedWindowClosed(object sender, FormClosedEventArgs e)
        {
            this._consoleWindow.WindowState = FormWindowState.Maximized;
        }

        private void SetWindowPositions()
        {
            int desiredWidth = this._gettingStartedWindow.Size.Width;
            int positionX = Screen.PrimaryScreen.WorkingArea.Width - desiredWidth;
            int desiredHeight = Screen.PrimaryScreen.WorkingArea.Height;

            this._gettingStartedWindow.SetBounds(positionX, 0, desiredWidth, desiredHeight);
            this._gettingStartedWindow.TopMost = true;
            this._consoleWindow.WindowState = FormWindowState.Normal;
            this._consoleWindow.SetBounds(0, 0, positionX, desiredHeight);
            this._consoleWindow.Focus();
        }
        #endregion
    }
}
