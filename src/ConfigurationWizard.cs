/*
 * Builds a wizard dialog whose pages come from an embedded XML resource that names configuration
 * panels in order. The constructor raises the module's wizard-loading event and then loads that
 * XML. AddingPages resolves each page name against the module's ConfigurationWizardPanels
 * collection and adds the matching panel. When the form closes, each registered panel's control is
 * disposed and the collection is cleared.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class ConfigurationWizard : WizardDialog
    {
        public ConfigurationWizard()
        {
            InitializeComponent();
            AdministrationAddIn.Instance.AdministrationModule.Events.ConfigurationWizardLoadLoading(this, new EventArgs());
            StepsLogicXmlString = Administration.Properties.Resources.StepsLogic;
            FormClosed += ConfigurationWizard_FormClosed;
        }

        void ConfigurationWizard_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.FormClosed -= new FormClosedEventHandler(ConfigurationWizard_FormClosed);
            foreach (var configurationPanel in AdministrationAddIn.Instance.AdministrationModule.ConfigurationWizardPanels)
            {
                // The panels live in a module-wide collection and are emptied here. A later wizard
                // therefore finds a page's panel only if it has been registered again; otherwise
                // BuildWizardPage throws.
                configurationPanel.UIControl.Dispose();
            }
            AdministrationAddIn.Instance.AdministrationModule.ConfigurationWizardPanels.Clear();
        }

        public override void AddingPages()
        {           
            using (StringReader sr = new StringReader(StepsLogicXmlString))
            {
                XmlReader xmlReader = XmlReader.Create(sr);
                // ReadToFollowing finds the first page element at any depth, and ReadToNextSibling
                // then walks only its siblings. XML order becomes page order, and XML with no page
                // element adds no pages.
                if (xmlReader.ReadToFollowing("page"))
                {
                    BuildWizardPage(xmlReader.GetAttribute("name"));
                    while (xmlReader.ReadToNextSibling("page"))
                        BuildWizardPage(xmlReader.GetAttribute("name"));
                }
            }
        }

        private void BuildWizardPage(string panelName)
        {
            // A page with no name attribute or an empty one is skipped.
            if (!String.IsNullOrEmpty(panelName))
            {
                var panel = AdministrationAddIn.Instance.AdministrationModule.ConfigurationWizardPanels.FindPanelByName(panelName);

                if (panel == null)
                {
                    // A named page with no registered panel stops page building with an
                    // ArgumentException. A panel that is not an IWizardPanel fails at the cast
                    // below.
                    throw new ArgumentException("Panel is null: " + panelName);
                }

                AddWizardPanel((IWizardPanel)panel);
            }
        }        
    }
}
