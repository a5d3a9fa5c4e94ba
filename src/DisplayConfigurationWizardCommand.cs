/*
 * Shows the modal configuration wizard; the command is visible only when the client runs on the
 * server host. That availability is computed once per process and kept in static fields, even when
 * the check throws. Executing refreshes the active window, raises Shown, then displays the wizard
 * under a wait cursor and disposes it afterwards.
 */
using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("DisplayConfigurationWizard")]
    public class DisplayConfigurationWizardCommand : ApplicationCommand
    {
        #region Events

        /// <summary>
        /// Raised right before the configuration wizard is shown.
        /// </summary>
        public event EventHandler Shown;

        #endregion

        public DisplayConfigurationWizardCommand(ApplicationModule module)
            : base(module)
        {
            // Visibility is set once at construction from the cached static value, so it does not
            // change for this instance later.
            this.Visible = IsConfigWizardAvailable;
        }

        /// <summary>
        /// The flag records that the check has already run; together with the cached value, the
        /// host check runs at most once per process.
        /// </summary>
        private static bool _isConfigWizardAvailableValueInitialized = false;
        private static bool _isConfigWizardAvailable = false;
        public static bool IsConfigWizardAvailable
        {
            get
            {
                if (!_isConfigWizardAvailableValueInitialized)
                {
                    try
                    {
                        // If the host check throws, the error is shown to the user and the wizard
                        // is treated as unavailable.
                        _isConfigWizardAvailable = TDE.IsClientRunningOnServerHost;
                    }
                    catch (Exception e)
                    {
                        _isConfigWizardAvailable = false;
                        TDE.ShowErrorDialog(e);
                    }
                    finally
                    {
                        // Set in finally, so a failed check is cached as false and never retried,
                        // and the error dialog is not shown again.
                        _isConfigWizardAvailableValueInitialized = true;
                    }
                }

                return _isConfigWizardAvailable;
            }
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.DisplayConfigurationWizard; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The active window is refreshed before the wait cursor and wizard appear.
            RefreshActiveWindow();
            using (WaitCursor cursor = new WaitCursor())
            {
                using (ConfigurationWizard wiz = new ConfigurationWizard())
                {
                    // Shown is raised before the wizard's modal ShowDialog, because ShowDialog
                    // does not return until the wizard closes.
                    if (Shown != null)
                        Shown(this, System.EventArgs.Empty);
                    // The call blocks until the user closes the wizard; the using then disposes
                    // it, and the wait cursor ends after that.
                    wiz.ShowDialog();
                }
            }
        }

        #region Override

        public override object Clone()
        {
            // The copy is built through the constructor, so its Visible value comes again from the
            // cached static availability.
            DisplayConfigurationWizardCommand command = new DisplayConfigurationWizardCommand(base.Module);
            this.CloneProperties(command);

            return command;
        }

        #endregion Override

        /// <summary>
        /// An explorer is refreshed through the parent form of its browse control; an editor is
        /// refreshed as a Form. Any other kind of window, or no active window, is left alone.
        /// </summary>
        private void RefreshActiveWindow()
        {
            if (TDE.ActiveWindow != null)
            {
                if (TDE.ActiveWindow is IExplorer)
                    (TDE.ActiveWindow as IExplorer).BrowseControl.ParentForm.Refresh();
                else if (TDE.ActiveWindow is IEditor)
                    (TDE.ActiveWindow as System.Windows.Forms.Form).Refresh();
            }
        }
    }
}
