using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Core.ServiceManagement;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Schedule panel of the system health monitor: when the monitor runs (never, daily or at an
    /// interval), a "check now" button and the monitor's system log. Other monitors' schedule panels
    /// are the same page for their monitor (<see cref="ReportScheduleMonitorAutomatedSchedulePanel"/>).
    /// </summary>
    public class SystemHealthMonitorAutomatedSchedulePanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constants

        protected const int PanelTitleMetadataId = 96001;
        private const int PanelDescriptionMetadataId = 96002;
        private const int PanelHelpContextId = 1097;

        #endregion

        #region Fields

        private MonitorScheduleControl monitorScheduleControl;
        private readonly int _descriptionMetadataId;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="SystemHealthMonitorAutomatedSchedulePanel"/>.
        /// </summary>
        public SystemHealthMonitorAutomatedSchedulePanel()
            : this("SystemHealthMonitorAutomatedSchedulePanel", ServicesNames.SystemHealthMonitor, PanelDescriptionMetadataId, PanelHelpContextId)
        {
        }

        /// <summary>
        /// Initializes the schedule page named <paramref name="name"/> of the monitor
        /// <paramref name="monitorName"/>.
        /// </summary>
        protected SystemHealthMonitorAutomatedSchedulePanel(string name, string monitorName, int descriptionMetadataId, int helpContextId)
        {
            InitializeComponent();
            monitorScheduleControl.MonitorName = monitorName;
            monitorScheduleControl.MinimumInterval = 1;
            _descriptionMetadataId = descriptionMetadataId;

            Name = name;
            Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];
            LargeImage = Resources.automated_schedule;
            SmallIcon = Resources.automated_schedule_small;
            _helpContextId = helpContextId;
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // The key must stay equal to the Name set in the constructor.
            return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
                "SystemHealthMonitorAutomatedSchedulePanel", PanelTitleMetadataId, Resources.automated_schedule_small);
        }

        #endregion

        #region Protected Methods

        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();
            monitorScheduleControl.SetDescriptionLabel(_descriptionMetadataId);
        }

        #endregion

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            get { return Name; }
        }

        public void Save()
        {
            monitorScheduleControl.SaveChanges();
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
        }

        public void Cancel()
        {
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataResetToDefault);
        }

        #endregion

        #region Event Handlers

        private void monitorScheduleControl_DataChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// The texts of the schedule control that are not the directory import's: the choices and
        /// the button keep the schedule control's own texts of a check.
        /// </summary>
        private void AddScheduleMetadata()
        {
            string[] names = { "scheduleGroupBox", "checkIntervalLabel", "purgeSystemLogButton", "detailsButton", "refreshButton" };
            int[] ids = { 7011, 7021, 7396, 7394, 7395 };
            for (int i = 0; i < names.Length; i++)
            {
                MetadataLeaf leaf = new MetadataLeaf();
                leaf.ComponentName = names[i];
                leaf.Id = ids[i];
                this.monitorScheduleControl.MetadataIds.Add(leaf);
            }
        }

        private void InitializeComponent()
        {
            this.monitorScheduleControl = new MonitorScheduleControl();
            this.SuspendLayout();
            // 
            // monitorScheduleControl
            // 
            this.monitorScheduleControl.Dock = DockStyle.Fill;
            this.monitorScheduleControl.Margin = new Padding(0);
            this.monitorScheduleControl.Name = "monitorScheduleControl";
            this.monitorScheduleControl.TabIndex = 0;
            this.monitorScheduleControl.DataChanged += new EventHandler(this.monitorScheduleControl_DataChanged);
            AddScheduleMetadata();
            this.monitorScheduleControl.ConsolidateMetadataIds();
            // 
            // SystemHealthMonitorAutomatedSchedulePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 430);
            this.Controls.Add(this.monitorScheduleControl);
            this.Size = new System.Drawing.Size(521, 582);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
