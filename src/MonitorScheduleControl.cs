/*
 * Loads one monitor's schedule into three radio choices with a daily time editor and an interval
 * spin editor, records user edits as dirty, and writes them back to the schedule configuration on
 * SaveChanges with a success entry in the system log. MonitorName has to be set before the panel
 * binds, because it selects both the system log context and the configuration that
 * InitializeControl loads. Check Now first raises a cancelable event, then asks service management
 * to begin a cycle, refreshes the log grid and starts a background watcher. The watcher polls the
 * service status every 100 ms until it is no longer Connected, then marshals back to the UI thread
 * to refresh the grid and raise MonitorCycleCompleted. _monitorWatcher being non-null marks a
 * watcher in flight.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Configuration;
using BrariVan.Core.ServiceManagement;
using BrariVan.Core.SystemLog;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using BrariVan.Utility.Threading;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	/// <summary>
	/// Interface for configuring schedule for a monitor and manually checking now.
	/// </summary>
	public partial class MonitorScheduleControl : BrariVanPanel, IThreadable
	{
		#region Constants

		/// <summary>
		/// Metadata ids for the summary and details text of the success system-log entry that
		/// SaveChanges writes.
		/// </summary>
		private const int MonitorScheduleChangedSummaryMetadataId = 7349;
		private const int MonitorScheduleChangedDetailsMetadataId = 7350;

		#endregion Constants

		#region Events

		/// <summary>
		/// Raised by OnDataChanged for each user edit, but only once InitializeControl has attached
		/// the editor handlers.
		/// </summary>
		public event EventHandler DataChanged;
		/// <summary>
		/// Subscribers can set Cancel to stop Check Now before any service request is made.
		/// </summary>
		public event EventHandler<CancelEventArgs> RequestingMonitorCycle;
		public event EventHandler MonitorCycleCompleted;

		#endregion Events

		#region Delegates

		/// <summary>
		/// Lets Run hand OnMonitorCycleCompleted to Invoke so the completion work runs on the UI
		/// thread.
		/// </summary>
		private delegate void SimpleInvokeDelegate();

		#endregion Delegates
		#region Private/Protected Members

		/// <summary>
		/// Created in InitializeControl; while it is still null, SaveChanges writes nothing but
		/// still clears IsDirty.
		/// </summary>
		private MonitorScheduleConfiguration _configuration;

		/// <summary>
		/// Non-null while a watcher thread polls the service; cleared by OnMonitorCycleCompleted
		/// and by Dispose.
		/// </summary>
		private ThreadWorker _monitorWatcher;
		private string _monitorName;

		#endregion Private/Protected Members
		#region Constructors

		/// <summary>
		/// Creates a new MonitorScheduleControl.
		/// </summary>
		public MonitorScheduleControl()
		{
			InitializeComponent();
		}

		#endregion Constructors
		#region Properties

		/// <summary>
		/// Set by OnDataChanged and cleared by SaveChanges.
		/// </summary>
		[Browsable(false), DefaultValue(false)]
		public bool IsDirty { get; private set; }

		/// <summary>
		/// Gets/sets the name of the monitor that can be configured with this control.
		/// </summary>
		[Browsable(false), DefaultValue(null)]
		public string MonitorName
		{
			get { return _monitorName; }
			set
			{
				ValueUtility.AssertNotEmptyOrNullString("MonitorName", value);
				_monitorName = value;

				// _monitorName is already stored when this lookup runs, so a name with no system
				// log context is kept even though the setter throws.
				Context? context = ServicesNames.GetSystemLogContext(_monitorName);
				if (context.HasValue)
				{
					systemLogViewer.SystemLogContext = context.Value;
				}
				else
				{
					throw new InvalidOperationException("SystemLogContext is not defined for " + _monitorName);
				}
			}
		}

		/// <summary>
		/// Read only in InitializeControl; false hides the schedule group and attaches no editor
		/// handlers, so nothing can mark the control dirty.
		/// </summary>
		private bool _showSchedule = true;
		[Browsable(false), DefaultValue(true)]
		public bool ShowSchedule
		{
			get { return _showSchedule; }
			set { _showSchedule = value; }
		}

		/// <summary>
		/// Maps straight onto the spin editor's MinValue; the designer sets it to 1 with a maximum
		/// of 1440 minutes.
		/// </summary>
		[Browsable(false), DefaultValue(0)]
		public int MinimumInterval
		{
			get { return Convert.ToInt32(checkIntervalSpinEdit.Properties.MinValue); }
			set { checkIntervalSpinEdit.Properties.MinValue = value; }
		}

		private Context CurrentSystemLogContext
		{
			get { return systemLogViewer.SystemLogContext; }
		}

		#endregion Properties
		#region User Interface

		protected override void BindPanelToData()
		{
			base.BindPanelToData();

			// Every bind rebuilds the configuration and reloads the editors from it.
			InitializeControl();
		}

		private void checkNeverRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			UpdateControls();
			OnDataChanged();
		}

		private void checkDailyRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			UpdateControls();
			OnDataChanged();
		}

		private void checkIntervalRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			UpdateControls();
			OnDataChanged();
		}

		private void checkIntervalSpinEdit_EditValueChanged(object sender, EventArgs e)
		{
			OnDataChanged();
		}

		private void checkDailyTimeEdit_EditValueChanged(object sender, EventArgs e)
		{
			OnDataChanged();
		}

		private void checkNowButton_Click(object sender, EventArgs e)
		{
			CancelEventArgs args = new CancelEventArgs();
			RaiseRequestingMonitorCycle(args);
			if (args.Cancel == false)
			{
				RequestMonitorCycle();

				// Refreshes right after the request; the watcher refreshes the grid again once the
				// cycle ends.
				systemLogViewer.RefreshGrid();

				StartMonitorThread();
			}
		}

		private void systemLogViewer_Refreshed(object sender, EventArgs e)
		{
			SetLastMonitorCycleLabel();
		}

		private void InitializeControl()
		{
			// Handlers come off first so the programmatic Checked and EditValue changes below do
			// not raise DataChanged or set IsDirty, and so a repeated bind does not subscribe
			// twice.
			DetachEventHandlers();

			_configuration = new MonitorScheduleConfiguration(MonitorName);

			if (ShowSchedule)
			{
				// A null IsEnabled counts as disabled.
				if (_configuration.IsEnabled.GetValueOrDefault(false) == false)
				{
					doNotCheckRadioButton.Checked = true;
				}
				else
				{
					switch (_configuration.ScheduleType)
					{
						case MonitorScheduleType.Daily:
							checkDailyRadioButton.Checked = true;
							break;

						case MonitorScheduleType.Interval:
							checkIntervalRadioButton.Checked = true;
							break;

						default:
							// An enabled configuration with any other schedule type stops
							// initialization here.
							throw new NotSupportedException();
					}
				}

				// ScheduleTime is an offset from midnight, so 06:30 becomes today at 06:30 in the
				// time editor; null gives midnight.
				checkDailyTimeEdit.EditValue = DateTime.Today.Add(_configuration.ScheduleTime.GetValueOrDefault());
				// Fractional minutes are truncated by the int cast, so 2.5 minutes loads as 2.
				checkIntervalSpinEdit.EditValue = (int)_configuration.MonitorCycleSleepInterval.GetValueOrDefault().TotalMinutes;

				AttachEventHandlers();

				// Runs after the handlers are attached so only the editor matching the checked
				// radio button is enabled.
				UpdateControls();
			}
			else
			{
				scheduleGroupBox.Visible = false;
			}

			// Runs whether or not the schedule is shown.
			SetLastMonitorCycleLabel();
		}

		private void UpdateControls()
		{
			// With "do not check" selected, both editors end up disabled.
			checkDailyTimeEdit.Enabled = checkDailyRadioButton.Checked;
			checkIntervalSpinEdit.Enabled = checkIntervalRadioButton.Checked;
		}

		private void OnDataChanged()
		{
			IsDirty = true;
			if (DataChanged != null)
			{
				DataChanged(this, EventArgs.Empty);
			}
		}

		private void AttachEventHandlers()
		{
			checkIntervalRadioButton.CheckedChanged += new EventHandler(checkIntervalRadioButton_CheckedChanged);
			checkDailyRadioButton.CheckedChanged    += new EventHandler(checkDailyRadioButton_CheckedChanged);
			doNotCheckRadioButton.CheckedChanged    += new EventHandler(checkNeverRadioButton_CheckedChanged);
			checkDailyTimeEdit.EditValueChanged     += new EventHandler(checkDailyTimeEdit_EditValueChanged);
			checkIntervalSpinEdit.EditValueChanged  += new EventHandler(checkIntervalSpinEdit_EditValueChanged);
		}

		private void DetachEventHandlers()
		{
			checkIntervalRadioButton.CheckedChanged -= new EventHandler(checkIntervalRadioButton_CheckedChanged);
			checkDailyRadioButton.CheckedChanged    -= new EventHandler(checkDailyRadioButton_CheckedChanged);
			doNotCheckRadioButton.CheckedChanged    -= new EventHandler(checkNeverRadioButton_CheckedChanged);
			checkDailyTimeEdit.EditValueChanged     -= new EventHandler(checkDailyTimeEdit_EditValueChanged);
			checkIntervalSpinEdit.EditValueChanged  -= new EventHandler(checkIntervalSpinEdit_EditValueChanged);
		}

		private void SetLastMonitorCycleLabel()
		{
			// No recorded cycle yields null and an empty label; otherwise metadata string 7278 is
			// filled with the date and time in the "F" full pattern.
			DateTime? lastMonitorCycleDateTime = AdministrationModule.GetLastMonitorCycleDateTime(MonitorName);
			if (lastMonitorCycleDateTime.HasValue)
			{
				string text = AdministrationModule.GetMetaString(7278);
				checkNowLabel.Text = string.Format(text, lastMonitorCycleDateTime.Value.ToString("F"));
			}
			else
			{
				checkNowLabel.Text = string.Empty;
			}
		}

        /// <summary>
        /// Save the data if necessary.
        /// </summary>
        public void SaveChanges()
        {
            if (IsDirty == true)
            {
                if (_configuration != null)
                {
                    // Both values are saved whatever option is selected, so the unselected one is
                    // kept for later.
                    _configuration.ScheduleTime = ((DateTime)checkDailyTimeEdit.EditValue).TimeOfDay;
                    _configuration.MonitorCycleSleepInterval = TimeSpan.FromMinutes(Convert.ToInt32(checkIntervalSpinEdit.EditValue));

                    if (checkDailyRadioButton.Checked)
                    {
                        _configuration.IsEnabled = true;
                        _configuration.ScheduleType = MonitorScheduleType.Daily;
                    }
                    else if (checkIntervalRadioButton.Checked)
                    {
                        _configuration.IsEnabled = true;
                        _configuration.ScheduleType = MonitorScheduleType.Interval;
                    }
                    else
                    {
                        // Disabling leaves ScheduleType as it was.
                        _configuration.IsEnabled = false;
                    }
                    _configuration.SaveChanges();

                    Log.Info("Schedule for {0} changed by user", MonitorName);
                    SystemLogHelper.Create(CurrentSystemLogContext, EventType.Success, 
                        MonitorScheduleChangedSummaryMetadataId, MonitorScheduleChangedDetailsMetadataId, MonitorName);

                    systemLogViewer.RefreshGrid();
                }
                // Cleared even when no configuration exists, so a later call saves nothing until
                // another edit occurs.
                IsDirty = false;
            }
        }

		public void SetDescriptionLabel(int metadataId)
		{
			SetMetadataId(descriptionLabel, metadataId);
		}

		private void RaiseRequestingMonitorCycle(CancelEventArgs args)
		{
			if (RequestingMonitorCycle != null)
			{
				RequestingMonitorCycle(this, args);
			}
		}

		private void RaiseMonitorCycleCompleted()
		{
			if (MonitorCycleCompleted != null)
			{
				MonitorCycleCompleted(this, EventArgs.Empty);
			}
		}

		protected void RequestMonitorCycle()
		{
			using (new WaitCursor())
			{
				using (ServiceManagement management = ServiceManagementFactory.GetInstance(TDE.Credentials))
				{
					MonitorCycleBeginStatus status = management.BeginMonitoringCycle(MonitorName);

					// Each non-started status picks the metadata id of its message, with 7345 for
					// any status not listed; the message is shown as a warning dialog titled by
					// 7344, logged, and written to the system log as an error.
					if (status != MonitorCycleBeginStatus.StartedMonitorCycle)
					{
						int messageMetadataId;
						switch (status)
						{
							case MonitorCycleBeginStatus.AlreadyRequested:
								messageMetadataId = 7346;
								break;

							case MonitorCycleBeginStatus.MonitorCycleDisabled:
								messageMetadataId = 7347;
								break;

							case MonitorCycleBeginStatus.NotSupported:
								messageMetadataId = 7348;
								break;

							default:
								messageMetadataId = 7345;
								break;
						}

						string error = string.Format(AdministrationModule.GetMetaString(messageMetadataId), MonitorName);
						TDE.ShowDialog(error, AdministrationModule.GetMetaString(7344), MessageBoxButtons.OK, MessageBoxIcon.Warning);

						Log.Error("Failed to start requested monitor cycle for {0}. Status: {1}", MonitorName, status);
						// Failures are only reported here, not returned, so the click handler goes
						// on to refresh the grid and start the watcher either way.
						SystemLogHelper.Create(CurrentSystemLogContext, EventType.Error, 7344, messageMetadataId, new string[] { MonitorName }, null);
					}
				}
			}
		}

		private void StartMonitorThread()
		{
			// A watcher that is still polling keeps watching the monitor; a second one is not
			// started.
			if (_monitorWatcher != null)
			{
				return;
			}

			string name = MonitorName + "Watcher";
			// The control is passed as the IThreadable, so the worker's work is this class's Run
			// method.
			_monitorWatcher = new ThreadWorker(name, this);
			_monitorWatcher.Priority = ThreadPriority.BelowNormal;

			_monitorWatcher.StartThread();
		}

		private void OnMonitorCycleCompleted()
		{
			// Cleared first so the next Check Now can start a fresh watcher.
			_monitorWatcher = null;

			systemLogViewer.RefreshGrid();

			RaiseMonitorCycleCompleted();
		}

		#endregion User Interface
		#region IThreadable Members

		public void Run(ThreadWorker threadWorker)
		{
			// Keep monitoring the monitor until its cycle is done
			using (ServiceManagement management = ServiceManagementFactory.GetInstance(TDE.Credentials))
			{
				ServiceStatus serviceStatus;
				do
				{
					// The sleep comes before the first poll, giving the service 100 ms before its
					// status is read; any status other than Connected ends the loop.
					Thread.Sleep(100);
					serviceStatus = management.GetServiceStatus(MonitorName);
				}
				while (serviceStatus == ServiceStatus.Connected);
			}

			// Let the UI know the monitor cycle is done
			Invoke(new SimpleInvokeDelegate(OnMonitorCycleCompleted));
		}

		#endregion IThreadable Members
		#region IDisposable

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Clean up the monitor thread
				if (_monitorWatcher != null)
				{
					// A watcher that is still polling is terminated, and the field cleared, while
					// the control is being disposed.
					_monitorWatcher.Terminate();
					_monitorWatcher = null;
				}

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion IDisposable
	}
}
