/*
 * Offers four radio-button choices for asset discovery and turns the checked one into a string
 * stored in the inherited Decision property. The CheckedChanged handler and the post-binding hook
 * both call UpdateDecision, so Decision follows user clicks and values loaded by data binding.
 * Save and Cancel do nothing because the bound controls carry the data.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class AssetDiscoveryScanCriteriaPanel 
        : BrariVanConfigurationPanel,
          IConfigurationPanel
    {

		#region Private Members

        /// <summary>
        /// These four strings are the only values UpdateDecision writes into Decision, one per
        /// radio button.
        /// </summary>
        private const string NeworkDomainsDecision = "WindowsNetworkDomains";
        private const string IPAddressesDecision = "IPAddresses";
        private const string OrganizationalUnitsDecision = "OrganizationalUnits";
        private const string NoAssetDiscovery = "NoAssetDiscovery";

        private const int _panelHelpContextId = 1015;

		#endregion // Private Members

        public AssetDiscoveryScanCriteriaPanel()
        {
            InitializeComponent();

            this.Name = "AssetDiscoveryScanCriteriaPanel";
            HelpContextId = _panelHelpContextId;
        }

        private void CheckedChanged(object sender, EventArgs e)
        {
            UpdateDecision();
        }

        protected override void PostBindPanelToData()
        {
            // The base binding runs first so the radio buttons hold their bound states before
            // UpdateDecision reads them.
            base.PostBindPanelToData();

            UpdateDecision();
        }

        /// <summary>
        /// The first checked button, tested in layout order, wins. If none is checked, Decision
        /// keeps its previous value.
        /// </summary>
        private void UpdateDecision()
        {
            if (windowsDomainsRadioButton.Checked)
            {
                this.Decision = NeworkDomainsDecision;
            }
            else if (IPAdressesRadioButton.Checked)
            {
                this.Decision = IPAddressesDecision;
            }
            else if (organizationalUnitsRadioButton.Checked)
            {
                this.Decision = OrganizationalUnitsDecision;
            }
            else 
            {
                if (noDiscoveryRadioButton.Checked)
                {
                    this.Decision = NoAssetDiscovery;
                }
            }

        }

        #region IConfigurationPanel implementation

        /// <summary>
        /// Returns the name the constructor assigns.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get
            {
                return base.Name;
            }
        }

        public void Save()
        {
            // No Save logic needed. The data bindings are handled by the controls.
        }
        
        public void Cancel()
        {
            // No custom rollback logic here. The data bindings are handled by the controls.
        }
        #endregion // IConfigurationPanel implementation
    }
}
