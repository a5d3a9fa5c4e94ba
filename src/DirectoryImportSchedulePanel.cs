/*
 * Hosts the schedule editor for the directory importer monitor, plus two links that open the user
 * and technician base-data panels. A license check, cached in a static nullable flag, decides
 * whether the schedule is shown and which title, description and help context the panel uses.
 * Saving writes the location configuration, then the schedule changes, then reports the panel as
 * saved. Before a monitor cycle runs, unsaved importer configuration makes the user choose to
 * save, go on, or cancel the run. When a cycle finishes, a directory-import-completed event is
 * raised on the administration module.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Core.Licensing;
using BrariVan.Core.ServiceManagement;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class DirectoryImportSchedulePanel : DirectoryImporterConfigurationPanel, IConfigurationPanel
    {
        #region Constants
        private const int PanelHelpContextId = 1185;

        private const int ScheduledImportTitleMetadataId = 7020;

        private const int SaveConfigMessageMetadataId = 7115;
        private const int SaveConfigTitleMetadataId = 7116;

        private const int ManualImportHelpContextId = 1186;
        private const int ManualImportTitleMetadataId = 7201;
        private const int ManualImportDescriptionMetadataId = 7202;

        #endregion

		#region Private Data

        private BrariVanLinkLabel _brariVanLinkLabelAllTechs;
        private BrariVanLinkLabel _brariVanLinkLabelAllUsers;

        /// <summary>
        /// Cached license answer; null until IsScheduledRunLicensed is first read. It is static, so
        /// every instance and GetDescriptor share it.
        /// </summary>
        private static bool? _isScheduledRunLicensed;

        #endregion 

        #region Constructors

        public DirectoryImportSchedulePanel()
        {
            InitializeComponent();
            monitorScheduleControl.MonitorName = ServicesNames.DirectoryImporterMonitor;

            // The first read of IsScheduledRunLicensed queries the license here, unless the setter
            // already stored a value.
            monitorScheduleControl.ShowSchedule = IsScheduledRunLicensed;
            monitorScheduleControl.MinimumInterval = 1;

            // The title follows the license, so an unlicensed install shows the manual-import
            // title (7201) instead of the scheduled one (7020).
            Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];

            Name = "DirectoryImportSchedulePanel";

            LargeImage = Resources.automated_schedule;
            SmallIcon = Resources.automated_schedule_small;

            // PreBindPanelToData replaces this help context when scheduled runs are unlicensed.
            _helpContextId = PanelHelpContextId;
        }

        /// <summary>
        /// Needs no instance, yet uses the same license-dependent title id, so the license may be
        /// queried here before any panel exists.
        /// </summary>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
                "DirectoryImportSchedulePanel",
                PanelTitleMetadataId, Resources.automated_schedule_small);
        }

        #endregion 

        #region Properties

        /// <summary>
        /// A false license gives ManualImportTitleMetadataId (7201); a true one gives
        /// ScheduledImportTitleMetadataId (7020).
        /// </summary>
        static int PanelTitleMetadataId
        {
            get
            {
                if (IsScheduledRunLicensed == false)
                {
                    return ManualImportTitleMetadataId;
                }

                return ScheduledImportTitleMetadataId;
            }
        }

        /// <summary>
        /// Indicates whether scheduled runs of the Directory Importer are licensed.
        /// </summary>
        public static bool IsScheduledRunLicensed
        {
            get
            {
                // Lazy load: the first read asks licensing about the UserSynchonizerService item
                // and stores the answer, and later reads reuse it. Setting the property beforehand
                // skips the query and changes ShowSchedule and the title of panels built
                // afterwards.
                if (_isScheduledRunLicensed == null)
                {
                    _isScheduledRunLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.UserSynchonizerService);
                }

                return (bool)_isScheduledRunLicensed;
            }
            set {_isScheduledRunLicensed = value; }
        }

        #endregion 

		#region Protected Methods

		/// <summary>
		/// The base runs first. In the unlicensed case the description label and help context are
		/// then swapped, overriding what the constructor set.
		/// </summary>
		protected override void PreBindPanelToData()
		{
			base.PreBindPanelToData();

			// if no scheduled run license change the text of the label
			if (IsScheduledRunLicensed == false)
			{
			    monitorScheduleControl.SetDescriptionLabel(ManualImportDescriptionMetadataId);
			    _helpContextId = ManualImportHelpContextId;
			}
		}

		#endregion

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            get { return Name; }
        }

	    /// <summary>
	    /// The saved notification comes after both writes, so listeners only see PanelDataSaved
	    /// once the location and schedule data are stored.
	    /// </summary>
	    public void Save()
		{
			SaveLocationConfiguration();

            monitorScheduleControl.SaveChanges();

			DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
		}

		/// <summary>
		/// Nothing is reset in this class itself; it only reports that the panel data went back to
		/// defaults.
		/// </summary>
		public void Cancel()
        {
			DoPanelChanged(ConfigurationPanelChangeType.PanelDataResetToDefault);
		}

		#endregion

        #region Event Handlers

        void OnViewAllUsers(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenConfigPanel("UserBaseDataConfigurationPanel");
        }

        void OnViewAllTechs(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenConfigPanel("StaffBaseDataConfigurationPanel");
        }

        private void monitorScheduleControl_DataChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
        }

        /// <summary>
        /// The dirty check is a static member of the base panel, not a field of this instance. If
        /// nothing is dirty, the cycle runs without asking.
        /// </summary>
        private void monitorScheduleControl_RequestingMonitorCycle(object sender, CancelEventArgs e)
        {
            if (DirectoryImporterConfigurationPanel.IsConfigurationDirty)
            {
                DialogResult dialogResult = TDE.ShowDialog(AdministrationModule.GetMetaString(SaveConfigMessageMetadataId), AdministrationModule.GetMetaString(SaveConfigTitleMetadataId), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                switch(dialogResult)
                {
                    // No runs the cycle with the stored configuration and leaves the edits
                    // unsaved.
                    case DialogResult.No:
                        break;

                    // Yes saves the open configuration panels through the console shell before the
                    // cycle goes ahead.
                    case DialogResult.Yes:
                        // save current settings
                        AdministrationConsoleShell consoleShell = AdministrationConsole as AdministrationConsoleShell;

                        consoleShell.SaveConfigurationPanels();
                        break;

                    // Setting e.Cancel stops the monitor cycle from starting.
                    case DialogResult.Cancel:
                        // cancel this event
                        e.Cancel = true;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Passes this panel as the sender, so module listeners can react to a finished import.
        /// </summary>
        private void monitorScheduleControl_MonitorCycleCompleted(object sender, EventArgs e)
        {
            AdministrationAddIn.Instance.AdministrationModule.Events.DirectoryImportCompleted(this, EventArgs.Empty);
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Opens another configuration panel by its registered name; both link handlers rely on it.
        /// </summary>
        private void OpenConfigPanel(string panelName)
        {
            AdministrationConsoleShell consoleShell = AdministrationConsole as AdministrationConsoleShell;
            consoleShell.OpenConfigPanel(panelName);
        }

        #endregion 

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a metadata tree that ties child component names to localization ids, and
        /// ConsolidateMetadataIds runs after each set of ids is added. The schedule control's
        /// leaves are also wrapped in a container attached to the panel itself. The schedule
        /// control spans both columns of a row sized at 100 percent, and the two links sit in an
        /// auto-sized row beneath it.
        /// </summary>
        private void InitializeComponent()
        {
            MetadataLeaf scheduleGroupBoxLeaf = new MetadataLeaf();
            MetadataLeaf doNotCheckRadioButtonLeaf = new MetadataLeaf();
            MetadataLeaf checkIntervalLabelLeaf = new MetadataLeaf();
            MetadataLeaf checkDailyRadioButtonLeaf = new MetadataLeaf();
            MetadataLeaf checkIntervalRadioButtonLeaf = new MetadataLeaf();
            MetadataLeaf checkNowButtonLeaf = new MetadataLeaf();
            MetadataLeaf descriptionLabelLeaf = new MetadataLeaf();
            MetadataContainer systemLogViewerContainer = new MetadataContainer();
            MetadataContainer systemLogGridContainer = new MetadataContainer();
            MetadataContainer internalMenuStripContainer = new MetadataContainer();
            MetadataLinkableContainer internalMenuStripLinkableContainer = new MetadataLinkableContainer();
            MetadataLeaf purgeSystemLogButtonLeaf = new MetadataLeaf();
            MetadataLeaf detailsButtonLeaf = new MetadataLeaf();
            MetadataLeaf refreshButtonLeaf = new MetadataLeaf();
            MetadataLeaf systemLogGridLabelLeaf = new MetadataLeaf();
            MetadataContainer monitorScheduleControlContainer = new MetadataContainer();
            MetadataLeaf allTechsLinkLabelLeaf = new MetadataLeaf();
            MetadataLeaf allUsersLinkLabelLeaf = new MetadataLeaf();
            this.monitorScheduleControl = new MonitorScheduleControl();
            this._brariVanLinkLabelAllTechs = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
            this._brariVanLinkLabelAllUsers = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // monitorScheduleControl
            // 
            this.monitorScheduleControl.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.monitorScheduleControl, 2);
            this.monitorScheduleControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monitorScheduleControl.Location = new System.Drawing.Point(0, 0);
            this.monitorScheduleControl.Margin = new System.Windows.Forms.Padding(0);
            scheduleGroupBoxLeaf.ComponentName = "scheduleGroupBox";
            scheduleGroupBoxLeaf.Id = 7011;
            doNotCheckRadioButtonLeaf.ComponentName = "doNotCheckRadioButton";
            doNotCheckRadioButtonLeaf.Id = 7012;
            checkIntervalLabelLeaf.ComponentName = "checkIntervalLabel";
            checkIntervalLabelLeaf.Id = 7021;
            checkDailyRadioButtonLeaf.ComponentName = "checkDailyRadioButton";
            checkDailyRadioButtonLeaf.Id = 7013;
            checkIntervalRadioButtonLeaf.ComponentName = "checkIntervalRadioButton";
            checkIntervalRadioButtonLeaf.Id = 7015;
            checkNowButtonLeaf.ComponentName = "checkNowButton";
            checkNowButtonLeaf.Id = 7017;
            descriptionLabelLeaf.ComponentName = "descriptionLabel";
            descriptionLabelLeaf.Id = 7010;
            systemLogViewerContainer.ComponentName = "systemLogViewer";
            systemLogGridContainer.ComponentName = "systemLogGrid";
            internalMenuStripContainer.ComponentName = "internalMenuStrip";
            internalMenuStripLinkableContainer.ComponentName = null;
            internalMenuStripLinkableContainer.Id = -1;
            internalMenuStripContainer.MetadataIds.Add(internalMenuStripLinkableContainer);
            systemLogGridContainer.MetadataIds.Add(internalMenuStripContainer);
            purgeSystemLogButtonLeaf.ComponentName = "purgeSystemLogButton";
            purgeSystemLogButtonLeaf.Id = 7396;
            detailsButtonLeaf.ComponentName = "detailsButton";
            detailsButtonLeaf.Id = 7394;
            refreshButtonLeaf.ComponentName = "refreshButton";
            refreshButtonLeaf.Id = 7395;
            systemLogGridLabelLeaf.ComponentName = "systemLogGridLabel";
            systemLogGridLabelLeaf.Id = -1;
            systemLogViewerContainer.MetadataIds.Add(systemLogGridContainer);
            systemLogViewerContainer.MetadataIds.Add(purgeSystemLogButtonLeaf);
            systemLogViewerContainer.MetadataIds.Add(detailsButtonLeaf);
            systemLogViewerContainer.MetadataIds.Add(refreshButtonLeaf);
            systemLogViewerContainer.MetadataIds.Add(systemLogGridLabelLeaf);
            this.monitorScheduleControl.MetadataIds.Add(scheduleGroupBoxLeaf);
            this.monitorScheduleControl.MetadataIds.Add(doNotCheckRadioButtonLeaf);
            this.monitorScheduleControl.MetadataIds.Add(checkIntervalLabelLeaf);
            this.monitorScheduleControl.MetadataIds.Add(checkDailyRadioButtonLeaf);
            this.monitorScheduleControl.MetadataIds.Add(checkIntervalRadioButtonLeaf);
            this.monitorScheduleControl.MetadataIds.Add(checkNowButtonLeaf);
            this.monitorScheduleControl.MetadataIds.Add(descriptionLabelLeaf);
            this.monitorScheduleControl.MetadataIds.Add(systemLogViewerContainer);
            this.monitorScheduleControl.MinimumInterval = 1;
            this.monitorScheduleControl.Name = "monitorScheduleControl";
            this.monitorScheduleControl.Size = new System.Drawing.Size(521, 554);
            this.monitorScheduleControl.TabIndex = 1;
            this.monitorScheduleControl.TabStop = false;
            this.monitorScheduleControl.MonitorCycleCompleted += new System.EventHandler(this.monitorScheduleControl_MonitorCycleCompleted);
            this.monitorScheduleControl.DataChanged += new System.EventHandler(this.monitorScheduleControl_DataChanged);
            this.monitorScheduleControl.RequestingMonitorCycle += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this.monitorScheduleControl_RequestingMonitorCycle);
            this.monitorScheduleControl.ConsolidateMetadataIds();
            // 
            // _brariVanLinkLabelAllTechs
            // 
            this._brariVanLinkLabelAllTechs.AutoSize = true;
            this._brariVanLinkLabelAllTechs.Location = new System.Drawing.Point(81, 564);
            this._brariVanLinkLabelAllTechs.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this._brariVanLinkLabelAllTechs.Name = "_brariVanLinkLabelAllTechs";
            this._brariVanLinkLabelAllTechs.Size = new System.Drawing.Size(100, 13);
            this._brariVanLinkLabelAllTechs.TabIndex = 1;
            this._brariVanLinkLabelAllTechs.TabStop = true;
            this._brariVanLinkLabelAllTechs.Text = "View all technicians";
            this._brariVanLinkLabelAllTechs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnViewAllTechs);
            // 
            // _brariVanLinkLabelAllUsers
            // 
            this._brariVanLinkLabelAllUsers.AutoSize = true;
            this._brariVanLinkLabelAllUsers.Location = new System.Drawing.Point(0, 564);
            this._brariVanLinkLabelAllUsers.Margin = new System.Windows.Forms.Padding(0, 10, 0, 5);
            this._brariVanLinkLabelAllUsers.Name = "_brariVanLinkLabelAllUsers";
            this._brariVanLinkLabelAllUsers.Size = new System.Drawing.Size(71, 13);
            this._brariVanLinkLabelAllUsers.TabIndex = 0;
            this._brariVanLinkLabelAllUsers.TabStop = true;
            this._brariVanLinkLabelAllUsers.Text = "View all users";
            this._brariVanLinkLabelAllUsers.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnViewAllUsers);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.monitorScheduleControl, 0, 0);
            this.tableLayoutPanel.Controls.Add(this._brariVanLinkLabelAllTechs, 1, 1);
            this.tableLayoutPanel.Controls.Add(this._brariVanLinkLabelAllUsers, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(521, 582);
            this.tableLayoutPanel.TabIndex = 3;
            // 
            // DirectoryImportSchedulePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 430);
            this.Controls.Add(this.tableLayoutPanel);
            monitorScheduleControlContainer.ComponentName = "MonitorScheduleControl";
            monitorScheduleControlContainer.MetadataIds.Add(scheduleGroupBoxLeaf);
            monitorScheduleControlContainer.MetadataIds.Add(doNotCheckRadioButtonLeaf);
            monitorScheduleControlContainer.MetadataIds.Add(checkIntervalLabelLeaf);
            monitorScheduleControlContainer.MetadataIds.Add(checkDailyRadioButtonLeaf);
            monitorScheduleControlContainer.MetadataIds.Add(checkIntervalRadioButtonLeaf);
            monitorScheduleControlContainer.MetadataIds.Add(checkNowButtonLeaf);
            monitorScheduleControlContainer.MetadataIds.Add(descriptionLabelLeaf);
            monitorScheduleControlContainer.MetadataIds.Add(systemLogViewerContainer);
            monitorScheduleControlContainer.ThisComponent = this.monitorScheduleControl;
            allTechsLinkLabelLeaf.ComponentName = "_brariVanLinkLabelAllTechs";
            allTechsLinkLabelLeaf.Id = 7018;
            allTechsLinkLabelLeaf.ThisComponent = this._brariVanLinkLabelAllTechs;
            allUsersLinkLabelLeaf.ComponentName = "_brariVanLinkLabelAllUsers";
            allUsersLinkLabelLeaf.Id = 7019;
            allUsersLinkLabelLeaf.ThisComponent = this._brariVanLinkLabelAllUsers;
            this.MetadataIds.Add(monitorScheduleControlContainer);
            this.MetadataIds.Add(allTechsLinkLabelLeaf);
            this.MetadataIds.Add(allUsersLinkLabelLeaf);
            this.Name = "DirectoryImportSchedulePanel";
            this.Size = new System.Drawing.Size(521, 582);
            this.ConsolidateMetadataIds();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private MonitorScheduleControl monitorScheduleControl;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    }
}
