/*
 * Holds IConfigurationPanel objects and finds them by Name. The string indexer checks only the
 * top-level entries and throws when none matches. FindPanelByName also searches each panel's
 * nested ConfigurationPanels and returns null instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// <see cref="IConfigurationPanel"/> collection
    /// </summary>
    
    public class ConfigurationPanelCollection : List<IConfigurationPanel>
	{
	    /// <summary>
		/// Returns <see cref="IConfigurationPanel"/> with specified name
		/// Throws <see cref="ArgumentException"/> when panel is not found
		/// </summary>
        /// <param name="name"><see cref="IConfigurationPanel"/> name</param>
		/// <returns><see cref="IConfigurationPanel"/> with specified name</returns>
        public IConfigurationPanel this[string name]
        {
            get
            {
                foreach (IConfigurationPanel p in this)
                {
                    if (p.Name == name)
                    {
                        return p;
                    }
                }

                // The name also goes in as the exception's parameter name, so both the message and
                // ParamName show the name that was missing.
                throw new ArgumentException("Panel not found: " + name, name);
            }
        }

        public IConfigurationPanel FindPanelByName(string name)
        {
            foreach (IConfigurationPanel p in this)
            {
                if (p.Name == name)
                {
                    return p;
                }

                // The search goes into this panel's children before it moves to the next sibling,
                // so it is depth-first. A match nested under an earlier panel wins over a later
                // top-level panel with the same name.
                IConfigurationPanel panel = FindPanelByName(name, p);
                if (panel != null)
                {
                    return panel;
                }
            }

            return null;
        }

        private IConfigurationPanel FindPanelByName(string name, IConfigurationPanel parentPanel)
        {
            if (parentPanel.Name == name)
            {
                return parentPanel;
            }

            foreach (IConfigurationPanel panel in parentPanel.ConfigurationPanels)
            {
                if(panel.Name == name)
                {
                    return panel;
                }

                IConfigurationPanel p = FindPanelByName(name, panel);
                if (p != null)
                {
                    return p;
                }
            }

            // Null means neither this panel nor any of its descendants has the name, and the
            // calling loop goes on to the next panel.
            return null;
        }

    }

}
