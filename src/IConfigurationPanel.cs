/*
 * Sets out what every configuration panel offers its host: a WinForms UserControl to display, a
 * title, name, images and help context ID, a read-only dirty flag, validate-and-save, save, cancel
 * and show operations, and a PanelChanged event for reporting changes. ConfigurationPanels returns
 * a further collection of panels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Interface that defines the requirements for a System Administration Configration Panel
    /// </summary>
    public interface IConfigurationPanel
    {
        #region Properties
        Int32 HelpContextId { get; set; }

        Boolean IsDirty
        {
            get;
        }

        UserControl UIControl
        {
            get;
        }

        String Title
        {
            get;
        }

        ConfigurationPanelCollection ConfigurationPanels
        {
            get;
        }

        ConfigurationPanelDescriptor ConfigurationPanelDescriptor
        {
            get;
            set;
        }

        Image LargeImage
        {
            get;
            set;
        }

        Icon SmallIcon
        {
            get;
            set;
        }

        String Name
        {
            get;
        }

        #endregion

        #region Methods

        void ValidateAndSave();

        void Save();

        void Cancel();

        void Show();

        /// <summary>
        /// Hands the panel the console through IAdministrationConsole, which exposes the restart
        /// flag, help context and Help call without the concrete console type.
        /// </summary>
        void Initialize(IAdministrationConsole administrationConsole);

        #endregion

        #region Events     
    
        event PanelChangedEventHandler PanelChanged;

        #endregion
    }
}
