/*
 * Shows license usage charts and the administration system log for the directory import, and runs
 * an import cycle on demand. CheckLicense runs when the panel binds to data; it hides charts for
 * unlicensed items and reshapes the two-column table so the remaining charts fill the space.
 * StartProcess shows a wait cursor and starts a ThreadWorker, which is given this panel as its
 * IThreadable. Run then asks service management for one monitoring cycle of the directory importer
 * monitor. The outcome is marshalled back to the UI thread, where OnProcessFinished or
 * CanNotStartProcess restores the cursor, refreshes the log and raises the matching process event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Licensing;
using BrariVan.Core.ServiceManagement;
using BrariVan.Utility.Threading;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class ImportStatsPanel : BrariVanConfigurationPanel, IConfigurationPanel, IThreadable
	{
		private const int PanelHelpContextId = 1190;

		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private BrariVanGroupBox userGroupBox;
		private BrariVanGroupBox techGroupBox;
		private LicenseChartControl userLicenseChart;
		private LicenseChartControl concurrentLicenseChart;
		private LicenseChartControl namedLicenseChart;
		private SystemLogViewer systemLogViewer;

		public ImportStatsPanel()
		{
			this.InitializeComponent();
			_helpContextId = ImportStatsPanel.PanelHelpContextId;
		}

		protected override void BindPanelToData()
		{
			base.BindPanelToData();
			this.CheckLicense();
		}

		/// <summary>
		/// The panel only shows the import's results; it has nothing to save.
		/// </summary>
		public void Save() { }

		/// <summary>
		/// Like Save, this does nothing because the panel holds no editable state.
		/// </summary>
		public void Cancel() { }

		private void CheckLicense()
		{
			// Named & Concurrent (Technician)
			Boolean namedLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.NamedUsers);
			Boolean concurrentLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.ConcurrentUsers);
			// Self-Service (Users)
			Boolean webUsersLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.WebEndUsers);

			this.namedLicenseChart.Visible = namedLicensed;
			this.concurrentLicenseChart.Visible = concurrentLicensed;

			// User
			this.userLicenseChart.Visible = webUsersLicensed;
			this.userGroupBox.Visible = webUsersLicensed;
			if (!webUsersLicensed)
			{
				// Column 0 holds the self-service group box; setting its width to zero gives its
				// space to column 1.
				this.tableLayoutPanel1.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, 0);
				this.tableLayoutPanel1.PerformLayout();
			}

			// If only 1 license or 1 system is licensed, then the system list needs to take up 
			// the width in order to display the box lists correctly
			if (!namedLicensed || !concurrentLicensed)
			{
				// Reached when at most one technician license type is licensed. Without a
				// self-service column, column 1 takes the full width and the remaining chart is
				// docked to fill. If neither type is licensed, the hidden concurrent chart is the
				// one adjusted.
				if (!webUsersLicensed)
				{
					this.tableLayoutPanel1.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, 100);
					this.tableLayoutPanel1.PerformLayout();

					// Which ever license is licensed, set the width of the list boxes to be 100%
					if (namedLicensed)
					{
						this.namedLicenseChart.LongLicenseStatusVisible = true;
						this.namedLicenseChart.Dock = DockStyle.Fill;
						this.namedLicenseChart.PerformLayout();
					}
					else
					{
						this.concurrentLicenseChart.LongLicenseStatusVisible = true;
						this.concurrentLicenseChart.Dock = DockStyle.Fill;
						this.concurrentLicenseChart.PerformLayout();
					}
				}
				// e.g. Technicians are Self Service, but there are no licenses for Technicians
				else
				{
					// With self-service licensed, the columns split the width 50/50 instead of the
					// fixed 193-pixel first column.
					this.tableLayoutPanel1.ColumnStyles[0] = new ColumnStyle(SizeType.Percent, 50);
					this.tableLayoutPanel1.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, 50);
					this.tableLayoutPanel1.PerformLayout();
				}
			}
		}

		public override void StartProcess(object sender, CancelEventArgs e)
		{
			base.StartProcess(sender, e);
			this.Cursor = Cursors.WaitCursor;

			ThreadWorker threadWorker = new ThreadWorker("ImportStatusThread", this);
			threadWorker.StartThread();

			// refresh the system log
			this.systemLogViewer.RefreshGrid();
		}

		/// <summary>
		/// Runs on the worker thread. Any result other than MonitoringCycleCompleted is handled as
		/// a failure to start.
		/// </summary>
		public void Run(ThreadWorker threadWorker)
		{
			using (ServiceManagement serviceManagement = ServiceManagementFactory.GetInstance(TDE.Credentials))
			{
				// The chosen handler touches controls, so it is passed to Invoke to run on the UI
				// thread rather than being called here.
				ImportStatsPanel.PostProcessEventDelegate postProcessEvent;

				if (serviceManagement.ExecuteMonitoringCycle(ServicesNames.DirectoryImporterMonitor)
					                == MonitorCycleEndStatus.MonitoringCycleCompleted)
				{
					postProcessEvent = this.OnProcessFinished;
				}
				else
				{
					postProcessEvent = this.CanNotStartProcess;
				}

				// NOTE: Call the handler on the main thread
				Invoke(postProcessEvent);
			}
		}

		/// <summary>
		/// Refreshes all three charts after a completed cycle, including any hidden by
		/// CheckLicense.
		/// </summary>
		private void OnProcessFinished()
		{
			this.Cursor = this.DefaultCursor;

			// refresh the system log
			this.systemLogViewer.RefreshGrid();

			// Resync all license chart
			this.userLicenseChart.RefreshData();
			this.concurrentLicenseChart.RefreshData();
			this.namedLicenseChart.RefreshData();

			FireProcessStoppedEvent(false);
		}

		private void CanNotStartProcess()
		{
			this.Cursor = this.DefaultCursor;
			// refresh the system log
			this.systemLogViewer.RefreshGrid();

			FireProcessCanNotStartEvent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a two-row table: the first row, 106 pixels high, holds the self-service group
		/// in column 0 and the technician group in column 1, and the log viewer spans both columns
		/// below. Each Metadata leaf or container pairs a component name with an id and is
		/// consolidated per control.
		/// </summary>
		private void InitializeComponent()
		{
			MetadataLeaf userLicenseNameLeaf = new MetadataLeaf();
			MetadataLeaf userLicenseStatusLeaf = new MetadataLeaf();
			MetadataLeaf concurrentLicenseNameLeaf = new MetadataLeaf();
			MetadataLeaf concurrentLicenseStatusLeaf = new MetadataLeaf();
			MetadataLeaf namedLicenseNameLeaf = new MetadataLeaf();
			MetadataLeaf namedLicenseStatusLeaf = new MetadataLeaf();
			MetadataContainer systemLogGridContainer = new MetadataContainer();
			MetadataContainer internalMenuStripContainer = new MetadataContainer();
			MetadataLinkableContainer menuStripLinkableContainer = new MetadataLinkableContainer();
			MetadataLeaf purgeSystemLogButtonLeaf = new MetadataLeaf();
			MetadataLeaf refreshButtonLeaf = new MetadataLeaf();
			MetadataLeaf systemLogGridLabelLeaf = new MetadataLeaf();
			MetadataLeaf userGroupBoxLeaf = new MetadataLeaf();
			MetadataContainer userLicenseChartContainer = new MetadataContainer();
			MetadataLeaf techGroupBoxLeaf = new MetadataLeaf();
			MetadataContainer concurrentLicenseChartContainer = new MetadataContainer();
			MetadataContainer namedLicenseChartContainer = new MetadataContainer();
			MetadataContainer systemLogViewerContainer = new MetadataContainer();
			this.userGroupBox = new BrariVanGroupBox();
			this.userLicenseChart = new LicenseChartControl();
			this.techGroupBox = new BrariVanGroupBox();
			this.concurrentLicenseChart = new LicenseChartControl();
			this.namedLicenseChart = new LicenseChartControl();
			this.systemLogViewer = new SystemLogViewer();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.userGroupBox.SuspendLayout();
			this.techGroupBox.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// userGroupBox
			// 
			this.userGroupBox.Controls.Add(this.userLicenseChart);
			this.userGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.userGroupBox.Location = new System.Drawing.Point(3, 3);
			this.userGroupBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
			this.userGroupBox.Name = "userGroupBox";
			this.userGroupBox.Padding = new System.Windows.Forms.Padding(3, 3, 3, 2);
			this.userGroupBox.Size = new System.Drawing.Size(187, 101);
			this.userGroupBox.TabIndex = 0;
			this.userGroupBox.TabStop = false;
			this.userGroupBox.Text = "Self-Service Licenses";
			// 
			// userLicenseChart
			// 
			this.userLicenseChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.userLicenseChart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.userLicenseChart.LicenseChartType = LicenseTypeValue.Users;
			this.userLicenseChart.Location = new System.Drawing.Point(3, 16);
			this.userLicenseChart.LongLicenseStatusVisible = false;
			userLicenseNameLeaf.ComponentName = "licenseNameLabel";
			userLicenseNameLeaf.Id = -1;
			userLicenseStatusLeaf.ComponentName = "licenseStatusLongLabel";
			userLicenseStatusLeaf.Id = -1;
			this.userLicenseChart.MetadataIds.Add(userLicenseNameLeaf);
			this.userLicenseChart.MetadataIds.Add(userLicenseStatusLeaf);
			this.userLicenseChart.Name = "userLicenseChart";
			this.userLicenseChart.Size = new System.Drawing.Size(181, 83);
			this.userLicenseChart.TabIndex = 0;
			this.userLicenseChart.ConsolidateMetadataIds();
			// 
			// techGroupBox
			// 
			this.techGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.techGroupBox.Controls.Add(this.concurrentLicenseChart);
			this.techGroupBox.Controls.Add(this.namedLicenseChart);
			this.techGroupBox.Location = new System.Drawing.Point(196, 3);
			this.techGroupBox.Name = "techGroupBox";
			this.techGroupBox.Size = new System.Drawing.Size(368, 100);
			this.techGroupBox.TabIndex = 1;
			this.techGroupBox.TabStop = false;
			this.techGroupBox.Text = "Technician Licenses";
			// 
			// concurrentLicenseChart
			// 
			this.concurrentLicenseChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.concurrentLicenseChart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.concurrentLicenseChart.LicenseChartType = LicenseTypeValue.ConcurrentUsers;
			this.concurrentLicenseChart.Location = new System.Drawing.Point(190, 16);
			this.concurrentLicenseChart.LongLicenseStatusVisible = false;
			concurrentLicenseNameLeaf.ComponentName = "licenseNameLabel";
			concurrentLicenseNameLeaf.Id = -1;
			concurrentLicenseStatusLeaf.ComponentName = "licenseStatusLongLabel";
			concurrentLicenseStatusLeaf.Id = -1;
			this.concurrentLicenseChart.MetadataIds.Add(concurrentLicenseNameLeaf);
			this.concurrentLicenseChart.MetadataIds.Add(concurrentLicenseStatusLeaf);
			this.concurrentLicenseChart.Name = "concurrentLicenseChart";
			this.concurrentLicenseChart.Size = new System.Drawing.Size(172, 81);
			this.concurrentLicenseChart.TabIndex = 1;
			this.concurrentLicenseChart.ConsolidateMetadataIds();
			// 
			// namedLicenseChart
			// 
			this.namedLicenseChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.namedLicenseChart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.namedLicenseChart.LicenseChartType = LicenseTypeValue.NamedUsers;
			this.namedLicenseChart.Location = new System.Drawing.Point(3, 16);
			this.namedLicenseChart.LongLicenseStatusVisible = false;
			namedLicenseNameLeaf.ComponentName = "licenseNameLabel";
			namedLicenseNameLeaf.Id = -1;
			namedLicenseStatusLeaf.ComponentName = "licenseStatusLongLabel";
			namedLicenseStatusLeaf.Id = -1;
			this.namedLicenseChart.MetadataIds.Add(namedLicenseNameLeaf);
			this.namedLicenseChart.MetadataIds.Add(namedLicenseStatusLeaf);
			this.namedLicenseChart.Name = "namedLicenseChart";
			this.namedLicenseChart.Size = new System.Drawing.Size(184, 81);
			this.namedLicenseChart.TabIndex = 0;
			this.namedLicenseChart.ConsolidateMetadataIds();
			// 
			// systemLogViewer
			// 
			this.systemLogViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.SetColumnSpan(this.systemLogViewer, 2);
			this.systemLogViewer.GridRefreshIntervalMinutes = 5;
			this.systemLogViewer.Location = new System.Drawing.Point(0, 116);
			this.systemLogViewer.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			systemLogGridContainer.ComponentName = "systemLogGrid";
			internalMenuStripContainer.ComponentName = "internalMenuStrip";
			menuStripLinkableContainer.ComponentName = null;
			menuStripLinkableContainer.Id = -1;
			internalMenuStripContainer.MetadataIds.Add(menuStripLinkableContainer);
			systemLogGridContainer.MetadataIds.Add(internalMenuStripContainer);
			purgeSystemLogButtonLeaf.ComponentName = "purgeSystemLogButton";
			purgeSystemLogButtonLeaf.Id = 5967;
			refreshButtonLeaf.ComponentName = "refreshButton";
			refreshButtonLeaf.Id = 6865;
			systemLogGridLabelLeaf.ComponentName = "systemLogGridLabel";
			systemLogGridLabelLeaf.Id = -1;
			this.systemLogViewer.MetadataIds.Add(systemLogGridContainer);
			this.systemLogViewer.MetadataIds.Add(purgeSystemLogButtonLeaf);
			this.systemLogViewer.MetadataIds.Add(refreshButtonLeaf);
			this.systemLogViewer.MetadataIds.Add(systemLogGridLabelLeaf);
			this.systemLogViewer.Name = "systemLogViewer";
			this.systemLogViewer.ShowButtons = false;
			this.systemLogViewer.Size = new System.Drawing.Size(567, 196);
			this.systemLogViewer.SystemLogContext = BrariVan.Core.BOM.SystemLog.Context.Administration;
			this.systemLogViewer.TabIndex = 2;
			this.systemLogViewer.ConsolidateMetadataIds();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 193F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.userGroupBox, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.techGroupBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.systemLogViewer, 0, 1);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(564, 312);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// ImportStatsPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			userGroupBoxLeaf.ComponentName = "userGroupBox";
			userGroupBoxLeaf.Id = 6965;
			userGroupBoxLeaf.ThisComponent = this.userGroupBox;
			userLicenseChartContainer.ComponentName = "LicenseChartControl";
			userLicenseChartContainer.MetadataIds.Add(userLicenseNameLeaf);
			userLicenseChartContainer.MetadataIds.Add(userLicenseStatusLeaf);
			userLicenseChartContainer.ThisComponent = this.userLicenseChart;
			techGroupBoxLeaf.ComponentName = "techGroupBox";
			techGroupBoxLeaf.Id = 6971;
			techGroupBoxLeaf.ThisComponent = this.techGroupBox;
			concurrentLicenseChartContainer.ComponentName = "LicenseChartControl";
			concurrentLicenseChartContainer.MetadataIds.Add(concurrentLicenseNameLeaf);
			concurrentLicenseChartContainer.MetadataIds.Add(concurrentLicenseStatusLeaf);
			concurrentLicenseChartContainer.ThisComponent = this.concurrentLicenseChart;
			namedLicenseChartContainer.ComponentName = "LicenseChartControl";
			namedLicenseChartContainer.MetadataIds.Add(namedLicenseNameLeaf);
			namedLicenseChartContainer.MetadataIds.Add(namedLicenseStatusLeaf);
			namedLicenseChartContainer.ThisComponent = this.namedLicenseChart;
			systemLogViewerContainer.ComponentName = "SystemLogViewer";
			systemLogViewerContainer.MetadataIds.Add(systemLogGridContainer);
			systemLogViewerContainer.MetadataIds.Add(purgeSystemLogButtonLeaf);
			systemLogViewerContainer.MetadataIds.Add(refreshButtonLeaf);
			systemLogViewerContainer.MetadataIds.Add(systemLogGridLabelLeaf);
			systemLogViewerContainer.ThisComponent = this.systemLogViewer;
			this.MetadataIds.Add(userGroupBoxLeaf);
			this.MetadataIds.Add(userLicenseChartContainer);
			this.MetadataIds.Add(techGroupBoxLeaf);
			this.MetadataIds.Add(concurrentLicenseChartContainer);
			this.MetadataIds.Add(namedLicenseChartContainer);
			this.MetadataIds.Add(systemLogViewerContainer);
			this.Name = "ImportStatsPanel";
			this.Size = new System.Drawing.Size(567, 312);
			this.ConsolidateMetadataIds();
			this.userGroupBox.ResumeLayout(false);
			this.techGroupBox.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region IConfigurationPanel Members

		/// <summary>
		/// Returns the control's Name, which InitializeComponent sets to "ImportStatsPanel".
		/// </summary>
		string IConfigurationPanel.Name
		{
			get { return Name; }
		}

		#endregion

		/// <summary>
		/// Gives Run one variable type for either completion handler so it can pass the chosen one
		/// to Invoke.
		/// </summary>
		public delegate void PostProcessEventDelegate();
	}
}
