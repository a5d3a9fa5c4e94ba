/*
 * Opens the modal user-preferences dialog after repainting the active window. While a wait cursor
 * is shown, it resets the client cache checksum of the current principal's technician preferences
 * through a short-lived configuration instance and then shows the dialog, disposing both when
 * done.
 */
using System.Windows.Forms;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    [CommandHandler("DisplayUserPreferences")]
    public class DisplayUserPreferences : ApplicationCommand
    {      
        protected override ErrorCode ErrorCode
        {
            get
            {
                return AdministrationModuleErrorCode.DisplayUserPreferences;
            }
        }
             
        private string _panelToOpenName = null;

        public string PanelToOpenName
        {
            get
            {
                return _panelToOpenName;
            }
            set
            {
                _panelToOpenName = value;
            }
        }

        public DisplayUserPreferences(ApplicationModule module) : base(module)
        {
        }

        #region ApplicationCommand Members

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            RefreshActiveWindow();

            // This using has no block of its own, so the wait cursor lasts until the dialog's
            // using ends, including the whole time the modal dialog is open.
            using (new WaitCursor())
               
            using (UserPreferencesDialog userPreferencesDialog = new UserPreferencesDialog())
            {               
                                        
                // The configuration instance is disposed before the dialog opens, so it is held
                // only for the checksum reset.
                using (Configuration c = ConfigurationFactory.GetInstance())
                {
                    c.ResetClientCacheChecksum(ConfigurationLocatorFactory.GetTechnicianPreferencesLocator(TDE.Session.PrincipalName));
                }
               
                userPreferencesDialog.ShowDialog();
            }
        }

        public override object Clone()
        {
            DisplayUserPreferences newCommand = new DisplayUserPreferences(this.Module);
            CloneProperties(newCommand);
            return newCommand;
        }

        #endregion

        private void RefreshActiveWindow()
        {
            // With no active window nothing is refreshed; an explorer repaints the form hosting
            // its browse control, an editor is repainted as a form itself, and any other kind of
            // window is left alone.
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

    }
}
