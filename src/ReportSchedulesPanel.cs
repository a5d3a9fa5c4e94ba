/*
 * Shows a configuration panel that lists report schedules from the vReportSchedules view, with
 * create and open commands from the reporting module and a delete command built from a factory
 * type plus two method names. After the base class binds the grid, the panel hooks the grid view's
 * display-text event so that stored values read well: frequency enum values become localized
 * names, stored time strings become short times, and start dates become short dates. GetDescriptor
 * supplies the entry that the reporting panel factory uses to list this panel, under the same name
 * string the constructor passes to the base.
 */
using System;
using BrariVan.Application.Framework.WinForms;
using DevExpress.XtraGrid.Views.Base;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.Common.ScheduledTasks;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework;
using BrariVan.Business.Reporting;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	/// <summary>
	/// Represents a panel used to configure report distribution schedules.
	/// </summary>
	[System.ComponentModel.DesignerCategory("Code")]
	public class ReportSchedulesPanel : BaseDataConfigurationPanel
	{

		/// <summary>
		/// The integer ids below are keys into the add-in localizer; the string constants name the
		/// view, key column, grid view key and factory methods handed to the base panel.
		/// </summary>
		private const int ReportSchedulesPanelTitleMetadataId = 8897;
		/// <summary>
		/// These names are passed as plain strings together with typeof(ReportingFactory), so
		/// renaming the factory methods does not update them.
		/// </summary>
		private const string ReportScheduleGetMethodName = "GetReportSchedule";
		private const string ReportScheduleDeleteMethodName = "DeleteReportSchedule";
		private const string ReportSchedulesTableName = "vReportSchedules";
		private const string ReportScheduleId = "Id";
		private const string ReportSchedulesViewKey = "BaseDataGrid.ReportSchedules";
		private const int ReportSchedulesPanelHelpContextId = 12015;
		private const int ReportScheduleMetadataId = 9066;
		private const int HourlyFrequencyMetadataId = 8465;
		private const int DailyFrequencyMetadataId = 8466;
		private const int MonthlyFrequencyMetadataId = 8467;
		private const int WeeklyFrequencyMetadataId = 8849;

		/// <summary>
		/// Initializes a new instance of the <see cref="ReportSchedulesPanel"/> class.
		/// </summary>
		public ReportSchedulesPanel()
			: base("ReportSchedulesPanel", AdministrationAddIn.Instance.Localizer[ReportSchedulesPanelTitleMetadataId],
				AdministrationAddIn.Instance.Localizer[ReportScheduleMetadataId],
				new ViewDefinition { TableName = ReportSchedulesTableName, HideKeyFields = false },
				AdministrationAddIn.Instance.ReportingModule.Commands["NewReportSchedule"] as CreateEntityCommand,
				AdministrationAddIn.Instance.ReportingModule.Commands["OpenReportSchedule"] as OpenLookupTableEntityCommand,
				new DeleteBaseDataCommand(AdministrationAddIn.Instance.ReportingModule, typeof(ReportingFactory), ReportScheduleGetMethodName, ReportScheduleDeleteMethodName),
				ReportScheduleId,
				Properties.Resources.ReportSchedules_48x48,
				System.Drawing.Icon.FromHandle(Properties.Resources.ReportSchedules_16x16.GetHicon()),
				ReportSchedulesPanelHelpContextId)
		{
			// ViewKey is set in the body because the base constructor takes no view key argument.
			ViewKey = ReportSchedulesViewKey;
		}

		/// <summary>
		/// The new modifier hides a static GetDescriptor on the base; the descriptor carries the
		/// title metadata id rather than localized text.
		/// </summary>
		internal new static ConfigurationPanelDescriptor GetDescriptor()
		{
			return new ConfigurationPanelDescriptor(ReportingConfigurationPanelFactory.Instance, "ReportSchedulesPanel", ReportSchedulesPanelTitleMetadataId,
				System.Drawing.Icon.FromHandle(Properties.Resources.ReportSchedules_16x16.GetHicon()));
		}

		protected override void BindPanelToData()
		{
			base.BindPanelToData();
			// The handler is attached after base.BindPanelToData, because it hooks the grid's
			// ActiveView.
			baseDataGrid.ActiveView.CustomColumnDisplayText += OnCustomColumnDisplayText;
		}

		private void OnCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			// Field names are compared case-insensitively, and each branch returns so that only
			// one column rule applies.
			if (string.Compare(e.Column.FieldName, "Frequency", true) == 0)
			{
				// A frequency value outside the four listed cases keeps the grid's default display
				// text.
				switch ((FrequencyType)e.Value)
				{
					case FrequencyType.Hourly:
						e.DisplayText = AdministrationAddIn.Instance.Localizer[HourlyFrequencyMetadataId];
						break;
					case FrequencyType.Daily:
						e.DisplayText = AdministrationAddIn.Instance.Localizer[DailyFrequencyMetadataId];
						break;
					case FrequencyType.Monthly:
						e.DisplayText = AdministrationAddIn.Instance.Localizer[MonthlyFrequencyMetadataId];
						break;
					case FrequencyType.Weekly:
						e.DisplayText = AdministrationAddIn.Instance.Localizer[WeeklyFrequencyMetadataId];
						break;
				}

				return;
			}

			if (string.Compare(e.Column.FieldName, "StartTime", true) == 0 || string.Compare(e.Column.FieldName, "EndTime", true) == 0)
			{
				// Start and end times are stored as strings; they are merged with today's date
				// only so they can be formatted as a time of day, so the date itself never shows.
				// Null or empty values keep the default text.
				string storedTime = e.Value as string;

				if (!string.IsNullOrEmpty(storedTime))
				{
					DateTime time = Scheduler.MergeDateAndTime(DateTime.Today, storedTime);
					e.DisplayText = time.ToShortTimeString();
				}

				return;
			}

			if (string.Compare(e.Column.FieldName, "StartDate", true) == 0)
			{
				// Values that are not DateTime, such as an empty cell, keep the default text.
				if (e.Value is DateTime)
					e.DisplayText = ((DateTime)e.Value).ToShortDateString();
				return;
			}
		}
	}
}
