using System;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Enum that will be passed up to the Panels Container
    /// </summary>
    public enum ConfigurationPanelChangeType
    {
        /// <summary>
        /// Tells the container whether a panel was edited, saved, or reset to defaults or to its
        /// last save.
        /// </summary>
        PanelDataChanged,
        PanelDataSaved,
        PanelDataResetToDefault,
        PanelDataResetToLastSave
    }
}
