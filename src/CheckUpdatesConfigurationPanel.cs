/*
 * Shows and edits the check-for-updates settings: whether checks are enabled, the interval in
 * days, the technician to notify and whether a work order is created. PreBindPanelToData loads a
 * CheckUpdatesConfiguration, BindPanelToData hands it to the designer's binding source and fills
 * the last-run and next-run labels, and PostBindPanelToData then attaches the change handlers.
 * Those handlers mark the panel dirty and recompute the pending next-run value. Save writes that
 * value into the configuration and persists it, but only when the panel is dirty.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Business.Administration;
using BrariVan.Business.Reporting;
using BrariVan.Core.Configuration;
using BrariVan.Core.Localization;
using BrariVan.Utility.Threading;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// This class allows the modification of the settings related to the check for updates functionality.
    /// </summary>
    public partial class CheckUpdatesConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        private const int _panelTitleMetadataId = 2092;
        private const int _nextRunTextMetadataId = 2101;
        private const int _lastRunTextMetadataId = 2100;
        private const int _panelHelpContextId = 1001;

        CheckUpdatesConfiguration _checkUpdatesConfiguration;
        double _nextScanValue = 0;
        string _nextRunText = string.Empty;
        string _lastRunText = string.Empty;
        /// <summary>
        /// Base date for the LastRun and NextRun day counts; for example, 2.25 days maps to 1 Jan
        /// 1900 06:00.
        /// </summary>
        readonly DateTime _timeValue = new DateTime(1899, 12, 30);

        /// <summary>
        /// Initializes a new instance of <see cref="CheckUpdatesConfigurationPanel" />.
        /// </summary>
        public CheckUpdatesConfigurationPanel()
        {
            // Must run first, because the lines below use the controls it creates.
            InitializeComponent();

            // Same key that GetDescriptor passes to the factory, and IConfigurationPanel.Name
            // returns it.
            Name = "CheckForUpdatesConfigurationPanel";
            _largeImage = Resources._63___update_monitor.ToBitmap();
            _smallIcon = Resources._63___update_monitor_small_icon;
            _helpContextId = _panelHelpContextId;
            Title = AdministrationAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetadataId, LocalizerDataType.Server);
            _nextRunText = AdministrationAddIn.Instance.Localizer.GetLocalizedString(_nextRunTextMetadataId, LocalizerDataType.Server);
            _lastRunText = AdministrationAddIn.Instance.Localizer.GetLocalizedString(_lastRunTextMetadataId, LocalizerDataType.Server);

            _checkNowBrariVanButton.Visible = false;   
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance, "CheckForUpdatesConfigurationPanel", _panelTitleMetadataId, Resources._63___update_monitor_small_icon);
        }

        protected override void PreBindPanelToData()
        {
            // BindPanelToData reads this field, so it must be loaded here first.
            _checkUpdatesConfiguration = BrariVan.Business.Administration.Administration.ConfigurationManager.GetCheckUpdatesConfiguration(TDE.Credentials);
        }

        protected override void BindPanelToData()
        {
            // The list and ValueMember are set before the binding source gets its object, so the
            // bound Notify value can be matched to an item by Name.
            _technicianInfoBrariVanComboBox.DataSource = _checkUpdatesConfiguration.TechnicianInfoCollection;
            _technicianInfoBrariVanComboBox.DisplayMember = "Name";
            _technicianInfoBrariVanComboBox.ValueMember = "Name";
            checkUpdatesBindingSource.DataSource = _checkUpdatesConfiguration;

            SetMetadataId(_lastRunBrariVanLabel, -1);
            SetMetadataId(_nextRunBrariVanLabel, -1);
            _lastRunBrariVanLabel.Text = BuildScanDate(_checkUpdatesConfiguration.LastRun,_lastRunText);
            _nextRunBrariVanLabel.Text = BuildScanDate(_checkUpdatesConfiguration.NextRun, _nextRunText);
            // Seeds the value Save writes back, so an unchanged interval keeps the stored next
            // run.
            _nextScanValue = _checkUpdatesConfiguration.NextRun;
            
            // By this point Checked holds the bound EnableUpdate value.
            _nextRunBrariVanLabel.Visible = enabledCheckBox.Checked;
            
            EnableDisableControls(enabledCheckBox.Checked);   
        }

        private void EnableDisableControls(bool checkState)
        {
            _daysBrariVanNumericUpDown.Enabled = checkState;
            _daysBrariVanLabel.Enabled = checkState;            
            _technicianInfoBrariVanComboBox.Enabled = checkState;
            _workOrderCreationBrariVanCheckBox.Enabled = checkState;
        }

        private string BuildScanDate(double numberOfDays,string scanText)
        {
            var scanDate = _timeValue.AddDays(numberOfDays);
            // "f" gives the long date plus short time in the current culture.
            return scanText + " " + scanDate.ToString("f");
        }

        protected override void PostBindPanelToData()
        {
            // Handlers are attached only after binding, so filling the controls doesn't mark the
            // panel changed.
            SubscribeToPanelEvents();
        }

        private void SubscribeToPanelEvents()
        {
            enabledCheckBox.CheckedChanged += new EventHandler(enabledCheckBox_CheckedChanged);
            // Listens on the inner control's text, so the next-run text is recomputed as the user
            // types, not only when the value is committed.
            _daysBrariVanNumericUpDown.Control.TextChanged += new EventHandler(NumericUpDownChanged);
            _workOrderCreationBrariVanCheckBox.CheckedChanged +=new EventHandler(UIDataChanged);
            _technicianInfoBrariVanComboBox.ComboBox.SelectedValueChanged +=new EventHandler(UIDataChanged);
        }

        private void NumericUpDownChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
            LoadNextRunString();
        }

        private void LoadNextRunString()
        {
            var numberOfDays = 0d;
            // The decimal interval is converted to double through its current-culture string.
            var converted = double.TryParse(_daysBrariVanNumericUpDown.Value.ToString(), out numberOfDays);

            var currentDate = DateTime.Now;
            // The next run restarts from now rather than from the stored date; for example, with
            // an interval of 7 it falls seven days after this moment.
            var dateToSchedule = currentDate.AddDays(numberOfDays);
            var timeSpanValue = DateTime.Now.AddDays(numberOfDays) - _timeValue;
            // Stores the next run as days since _timeValue, the same scale as BuildScanDate reads.
            _nextScanValue = timeSpanValue.TotalDays;
            _nextRunBrariVanLabel.Text = _nextRunText + " " + dateToSchedule.ToString("f");
        }

        private void enabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The next-run label is shown only while checks are enabled.
            _nextRunBrariVanLabel.Visible = enabledCheckBox.Checked;
            EnableDisableControls(enabledCheckBox.Checked);
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
        }

        private void UIDataChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
        }


        public void Save()
        {
            if (IsDirty)
            {
                // NextRun has no data binding, so it is copied in by hand before saving. The other
                // fields reach the object through the binding source.
                _checkUpdatesConfiguration.NextRun = _nextScanValue;
                _checkUpdatesConfiguration.SaveChanges();
                DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
            }
        }

        public void Cancel()
        {
        }

        private void checkNowBrariVanButton_Click(object sender, EventArgs e)
        {
            var command = new RunCheckForUpdatesCommand();
            command.Execute(null);
           
        }

        string IConfigurationPanel.Name
        {
            // Returns the key assigned in the constructor, not the designer's control name.
            get { return base.Name; }
        }
    }
}
