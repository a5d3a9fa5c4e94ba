/*
 * Carries the ConfigurationPanelDescriptor whose ShowPanel event is being raised, so handlers can
 * reach its panel, title and tag before that panel is shown.
 */
using System;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    ///<see cref="ConfigurationPanelDescriptor.ShowPanel"/> event arguments
    /// </summary>
    
    public class ShowPanelEventArgs : EventArgs
	{
        private ConfigurationPanelDescriptor _panelDescriptor;

		/// <summary>
		/// DoShowPanel passes the descriptor that raises the event.
		/// </summary>
		public ShowPanelEventArgs(ConfigurationPanelDescriptor panelDescriptor)
		{
            _panelDescriptor = panelDescriptor;
		}

        /// <summary>
        /// <see cref="IConfigurationPanel"/> descriptor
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
