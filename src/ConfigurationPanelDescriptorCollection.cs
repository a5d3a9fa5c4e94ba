using System;
using System.Collections.Generic;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// <see cref="IConfigurationPanel"/> descriptor collection
    /// </summary>

    public class ConfigurationPanelDescriptorCollection : List<ConfigurationPanelDescriptor>
    {
        /// <summary>
        /// Find <see cref="IConfigurationPanel"/> descriptor with specified name
        /// Throws <see cref="ArgumentException"/> if panel is not found
        /// </summary>
        /// <param name="panelName"><see cref="IConfigurationPanel"/> name</param>
        /// <returns><see cref="IConfigurationPanel"/> descriptor</returns>
        public ConfigurationPanelDescriptor this[string panelName]
        {
            get
            {
                
                // Only direct children are searched; nested ChildConfigurationPanelDescriptors are
                // not visited.
                foreach(ConfigurationPanelDescriptor descriptor in this)
                {
                    if(descriptor.PanelName == panelName)
                    {
                        return descriptor;
                    }
                }

                // As with the panel indexer, a missing name throws instead of returning null, so
                // callers expecting an optional entry must catch it.
                throw new ArgumentException("Panel descriptor not found: " + panelName, panelName);
            }
        }
    }

}
