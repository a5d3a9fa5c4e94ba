/*
 * Hides the self-service license group and chart when binding finds web end users unlicensed, and
 * opens the license-ordering address when the order link is clicked.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class LicenseAllocationPanel : BrariVanPanel
    {
        public LicenseAllocationPanel()
        {
            InitializeComponent();
        }

        #region  Protected Methods

        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            // Skips the license query when TDE is not running, so both self-service controls keep
            // the visibility set in InitializeComponent.
            if (TDE.IsRunning)
                CheckLicenseItems();
        }

        #endregion

        #region  Private Methods

        private void CheckLicenseItems()
        {
            var isWebEndUsersLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.WebEndUsers);

            // The group box and the chart always share one visibility.
            userGroupBox.Visible = isWebEndUsersLicensed;
            licenseChartSelfService.Visible = isWebEndUsersLicensed;
        }

        private void OnOrderLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(HelpConfiguration.OrderLicensesURL);
        }

        #endregion
    }
}
