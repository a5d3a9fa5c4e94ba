using System;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// <see cref="IConfigurationPanel.PanelChanged"/> event arguments
    /// </summary>

    public class PanelChangedEventArgs : EventArgs
	{
        private ConfigurationPanelChangeType _panelChangeType;

		/// <summary>
		/// The change type decides the sender's dirty state: data-changed and reset-to-default mark
		/// it dirty, every other type clears it.
		/// </summary>
		public PanelChangedEventArgs(ConfigurationPanelChangeType changeType)
		{
            _panelChangeType = changeType;
        }

        /// <summary>
        /// Describes what type change has happened in the panel
        /// </summary>
        public ConfigurationPanelChangeType PanelChangeType
        {
            get
            {
                return _panelChangeType;
            }
        }
    }
}
