using System;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// <see cref="ConfigurationPanelDescriptor.PanelCreated"/> event arguments
    /// </summary>
    
    public class PanelCreatedEventArgs : EventArgs
    {
        private ConfigurationPanelDescriptor _panelDescriptor;

        /// <summary>
        /// Raised from the Panel setter, so PanelDescriptor.Panel already holds the new panel when
        /// handlers run.
        /// </summary>
        public PanelCreatedEventArgs(ConfigurationPanelDescriptor panelDescriptor)
        {
            _panelDescriptor = panelDescriptor;
        }

        ///<summary>
        /// <see cref="ConfigurationPanelDescriptor"/> object that holds this event
        /// </summary>
        public ConfigurationPanelDescriptor PanelDescriptor
        {
            get
            {
                return _panelDescriptor;
            }
        }
    }
}
