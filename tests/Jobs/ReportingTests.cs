/*
 * Drives the client's reporting features through the fixture's main window and checks what the
 * grids, preview windows, message log, object store and an SMTP sink show afterwards. Each test
 * opens the Reports explorer or the Admin Console through the private helpers, then acts through
 * menus, buttons and dialogs as a user would. Modal dialogs open inside the click that raises
 * them, so a callback that fills and closes each dialog is always registered before that click.
 * Report files are written to the temp folder under fixed "Job" names, and schedules use distinct
 * "Job" subjects so each test can pick out its own stored records.
 */
namespace Tests.Jobs
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.WinForms;
	using BrariVan.Application.TechnicianClient.AddIn.Administration;
	using BrariVan.Business.Reporting;
	using CrystalDecisions.Windows.Forms;
	using Stubs.Database;
	using Xunit;
	using static Tests.Jobs.ClientFixture;
	using Record = Stubs.Database.Record;

	/// <summary>The reporting jobs: the Reports navigation bar item, its explorer and the console's Reporting panels.</summary>
	[Collection("Client")]
	public class ReportingTests
	{
		/// <summary>
		/// Shared by every test in the "Client" collection; it owns the main window, the recorded
		/// message texts and the queue of answers given to message boxes.
		/// </summary>
		private readonly ClientFixture _client;

		public ReportingTests(ClientFixture client)
		{
			_client = client;
			// xUnit builds a new instance for each test, so this reopen runs before every test
			// against the one shared client.
			_client.Reopen();
		}

		#region Helpers

		private static ReportingModule Module
		{
			// The one reporting module the tests inspect directly, for its registry, menus and
			// print calls.
			get { return AdministrationAddIn.Instance.ReportingModule; }
		}

		/// <summary>Clicks the Reports navigation bar item and returns the grid of its explorer, showing <paramref name="module"/> (a combo index).</summary>
		private BrariVanGrid OpenReports(int module = 0)
		{
			_client.Window.Show();
			TDE.MainNavigationBar.PerformClick(TDE.MainNavigationBar[ReportingModule.Key]);
			ReportingExplorer explorer = (ReportingExplorer)TDE.ActiveExplorer;
			// Chosen afresh, as a user does, so the panel reads the module again.
			BrariVanLabeledComboBox modules = ClientFixture.Find<BrariVanLabeledComboBox>(explorer.ReportingBrowsePanel)[0];
			// Setting the other index first forces a change even when the combo already shows the
			// wanted one: for module 0 the index goes 1 then 0, and for module 1 it goes 0 then 1.
			// The trick assumes module is 0 or 1.
			modules.SelectedIndex = 1 - module;
			modules.SelectedIndex = module;
			return explorer.ReportingBrowsePanel.ReportsGrid;
		}

		/// <summary>
		/// Reads the "Key" cell of each data row, in row order, so an index into this list is a row
		/// position.
		/// </summary>
		private static List<string> Keys(BrariVanGrid grid)
		{
			List<string> keys = new List<string>();
			// DataRowCount counts only data rows, so an empty grid yields an empty list.
			for (int row = 0; row < grid.ActiveView.DataRowCount; row++)
				keys.Add((string)grid.ActiveView.GetRowCellValue(row, "Key"));
			return keys;
		}

		private static void Focus(BrariVanGrid grid, string key)
		{
			// A key that is not listed gives IndexOf -1, which is then set as the focused row
			// handle.
			grid.ActiveView.FocusedRowHandle = Keys(grid).IndexOf(key);
		}

		private static void Click(string menu, string item)
		{
			// The item is looked up by menu caption and then by command name, for example "File"
			// and "File.PreviewReport".
			TDE.MainMenuBar[menu][item].MenuItem.PerformClick();
		}

		/// <summary>Answers the next common file dialog with <paramref name="fileName"/>.</summary>
		private static void WhenFileDialog(string fileName)
		{
			WhenShown("DialogForm", delegate(Form dialog)
			{
				// The file name goes into the first combo that accepts typed text (DropDown
				// style), which is then confirmed with the first button whose text contains Save
				// or Open.
				ClientFixture.Find<ComboBox>(dialog).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
				ClientFixture.Find<Button>(dialog).First(b => b.Text.Contains("Save") || b.Text.Contains("Open")).PerformClick();
			});
		}

		/// <summary>Runs <paramref name="act"/> on the first form of the (Mono) type <paramref name="typeName"/> that opens.</summary>
		private static void WhenShown(string typeName, Action<Form> act)
		{
			EventHandler idle = null;
			// Polls on each idle pass rather than waiting on an event, because the dialog is
			// matched only by its type's name.
			idle = delegate
			{
				Form shown = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == typeName);
				if (shown != null)
				{
					// Unhooks before acting, so the action runs once even if it raises more idle
					// passes or opens another form of the same type.
					System.Windows.Forms.Application.Idle -= idle;
					act(shown);
				}
			};
			System.Windows.Forms.Application.Idle += idle;
		}

		/// <summary>Imports <paramref name="file"/> (a report on the table Technician) with <paramref name="title"/> through File &gt; Import Report.</summary>
		private static void Import(string file, string title, string parameter = null, string filter = "")
		{
			// Writes a minimal report file whose attributes take title, filter and table as given;
			// with the default null parameter no parameter element is written, and the default
			// empty filter gives filter="".
			File.WriteAllText(file, "<report title=\"" + title + "\" table=\"Technician\" filter=\"" + filter + "\">"
				+ (parameter == null ? "" : "<parameter name=\"" + parameter + "\" />") + "</report>");
			// Armed before the menu click, which blocks until the import dialog closes.
			ClientFixture.WhenShown<ImportReportDialog>(delegate(ImportReportDialog dialog)
			{
				dialog.SelectedReportFile = file;
				// The title is typed again into the dialog's own title box, since that box is what
				// the import uses.
				ClientFixture.Find<BrariVanLabeledTextBox>(dialog).First(t => t.Name == "reportTitleTextBox").Text = title;
				ClientFixture.Find<DialogButtonBar>(dialog)[0].AcceptButton.PerformClick();
			});
			Click("File", "File.ImportReport");
		}

		/// <summary>The number of records each open report preview window shows (closes the windows).</summary>
		private static List<int> TakePreviews()
		{
			List<int> counts = new List<int>();
			// ToList takes a copy first, because closing a form removes it from OpenForms while
			// the loop runs.
			foreach (CrystalReportRenderForm form in System.Windows.Forms.Application.OpenForms.OfType<CrystalReportRenderForm>().ToList())
			{
				// The record count is the row count of the first DataGridView inside the viewer,
				// so a report showing one record gives 1.
				counts.Add(ClientFixture.Find<DataGridView>(form.ReportViewer)[0].Rows.Count);
				// Closing each window means the next call counts only windows opened after this
				// one.
				form.Close();
			}
			return counts;
		}

		/// <summary>Opens Tools &gt; Admin Console, clicks the node <paramref name="title"/> (a path "parent/child") and runs <paramref name="act"/> on its panel.</summary>
		private static void InConsole<T>(string title, Action<T> act) where T : Control
		{
			// An exception inside the callback would surface inside the console's message loop, so
			// it is kept here and rethrown after the click returns.
			Exception error = null;
			ClientFixture.WhenShown<AdministrationConsoleShell>(delegate(AdministrationConsoleShell console)
			{
				try
				{
					DevExpress.XtraTreeList.TreeList tree = ClientFixture.Find<DevExpress.XtraTreeList.TreeList>(console)[0];
					DevExpress.XtraTreeList.Nodes.TreeListNodes nodes = tree.Nodes;
					// Walks the path one segment at a time: "Scheduled Reports/Automated Schedule"
					// focuses the first node, then searches only its children for the second.
					foreach (string part in title.Split('/'))
					{
						tree.FocusedNode = FindNode(nodes, part);
						nodes = tree.FocusedNode.Nodes;
					}
					// The panel handed over is the first visible control of type T, the one shown
					// for the focused node.
					act(ClientFixture.Find<T>(console).First(p => p.Visible));
				}
				catch (Exception e)
				{
					error = e;
				}
				// Closed whether or not the action failed, so the Admin Console click below can
				// return.
				console.Close();
			});
			TDE.MainMenuBar["Tools"]["Tools.AdminConsole"].PerformClick();
			// Wrapped so the failing test shows that the error came from inside the console
			// callback, with the original as inner exception.
			if (error != null)
				throw new Exception("in the console", error);
		}

		/// <summary>
		/// Adds a schedule through Report Schedules &gt; Add: <paramref name="fill"/> fills the dialog, then OK (and Cancel if
		/// it stays open). Returns the report keys the schedules grid lists afterwards.
		/// </summary>
		private static List<string> AddSchedule(Action<ReportScheduleDialog> fill)
		{
			List<string> keys = null;
			InConsole<ReportSchedulesPanel>("Report Schedules", delegate(ReportSchedulesPanel panel)
			{
				ClientFixture.WhenShown<ReportScheduleDialog>(delegate(ReportScheduleDialog dialog)
				{
					fill(dialog);
					DialogButtonBar buttons = ClientFixture.Find<DialogButtonBar>(dialog)[0];
					// When validation refuses the input the dialog stays visible, and closing it
					// lets the Add click return with nothing stored.
					buttons.AcceptButton.PerformClick();
					if (dialog.Visible)
						dialog.Close();
				});
				Named<Button>(panel, "addButton").PerformClick();
				BrariVanGrid grid = ClientFixture.Find<BrariVanGrid>(panel)[0];
				// Read after the Add click returns, when the dialog is closed; Convert.ToString
				// turns an empty cell into "".
				keys = Enumerable.Range(0, grid.ActiveView.DataRowCount).Select(r => Convert.ToString(grid.ActiveView.GetRowCellValue(r, "ReportKey"))).ToList();
			});
			return keys;
		}

		/// <summary>
		/// Sets only the report lookup and the To address; the callers add the subject and any
		/// other fields.
		/// </summary>
		private static void Schedule(ReportScheduleDialog dialog, string reportKey, string to)
		{
			Named<BrariVanLabeledGridLookUpEdit>(dialog, "selectedReportGridLookUpEdit").SelectedValue = reportKey;
			Named<BrariVanLabeledTextBox>(dialog, "toAddressTextBox").Text = to;
		}

		private static List<Record> StoredSchedules(string subject)
		{
			// Matches on Subject, so a test finds its own schedules only if it uses a subject no
			// other test stores.
			return ObjectStore.Current.Select("ReportSchedule", r => r.GetValue<string>("Subject") == subject);
		}

		#endregion

		[Fact]
		public void ReportsItemListsTheReportsOfTheChosenModule()
		{
			BrariVanGrid grid = OpenReports(0);
			// Combo index 0 lists the built-in technicians report, while index 1 lists none.
			Assert.Contains("AD_Technicians.rpt", Keys(grid));
			Assert.Empty(Keys(OpenReports(1)));
		}

		[Fact]
		public void ReportsToolStripIsNamed()
		{
			OpenReports();
			// Checks the caption of a tool strip in the main window once the explorer is shown.
			Assert.Contains(ClientFixture.Find<BrariVanToolStrip>(_client.Window), t => t.Text == "Standard");
		}

		[Fact]
		public void PreviewShowsTheSelectedReportsRecords()
		{
			BrariVanGrid grid = OpenReports();
			Focus(grid, "AD_Technicians.rpt");
			Click("File", "File.PreviewReport");
			// One preview window showing a single record.
			Assert.Equal(new[] { 1 }, TakePreviews());
			// Enter previews the focused report and stays on it
			int row = grid.ActiveView.FocusedRowHandle;
			// OnKeyDown is protected, so reflection is the only way to send Enter to the grid's
			// inner DataGridView without real keyboard input.
			typeof(DataGridView).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(ClientFixture.Find<DataGridView>(grid)[0], new object[] { new KeyEventArgs(System.Windows.Forms.Keys.Enter) });
			Assert.Equal(new[] { 1 }, TakePreviews());
			// Enter must not move the focused row.
			Assert.Equal(row, grid.ActiveView.FocusedRowHandle);
		}

		[Fact]
		public void PreviewOfAnImportedReportKeepsTheFilesFilter()
		{
			BrariVanGrid grid = OpenReports();
			// The filter matches no login, so a preview that applies the file's filter shows zero
			// records.
			Import(Path.Combine(Path.GetTempPath(), "JobFiltered.rpt"), "Other technicians", filter: "Login = 'nobody'");
			Focus(grid, "JobFiltered.rpt");
			Click("File", "File.PreviewReport");
			Assert.Equal(new[] { 0 }, TakePreviews());
		}

		[Fact]
		public void ImportedReportIsListedForTheModuleAndStored()
		{
			string file = Path.Combine(Path.GetTempPath(), "JobImport.rpt");
			BrariVanGrid grid = OpenReports();
			Import(file, "Imported technicians");

			Assert.Contains("JobImport.rpt", Keys(grid));
			// The stored configuration uses the file name as its key and marks its source as
			// "Plugin".
			Assert.Equal("Plugin", ObjectStore.Current.Select("ReportConfig").Single(r => r.GetValue<string>("Key") == "JobImport.rpt").GetValue<string>("ReportSource"));
		}
		[Fact]
		public void PrintWithoutAPrinterNamesTheReportInItsError()
		{
			Focus(OpenReports(), "AD_Technicians.rpt");
			Click("File", "File.PrintReport");
			// Single also checks that exactly one message was recorded, and its text names the
			// report by title.
			Assert.Contains("Error printing report Technicians", _client.Messages.Single());
		}

		[Fact]
		public void ExportWritesTheReportFile()
		{
			string file = Path.Combine(Path.GetTempPath(), "JobExport.rpt");
			// Deleting first means the content read below must come from this export.
			File.Delete(file);
			Focus(OpenReports(), "AD_Vendors.rpt");
			// Armed before the click, since the save dialog opens during the export command.
			WhenFileDialog(file);
			Click("File", "File.ExportReport");
			Assert.Contains("table=\"Vendor\"", File.ReadAllText(file));
		}

		[Fact]
		public void DeleteRemovesAnImportedReport()
		{
			BrariVanGrid grid = OpenReports();
			Import(Path.Combine(Path.GetTempPath(), "JobDelete.rpt"), "To delete");
			Focus(grid, "JobDelete.rpt");
			Click("Edit", "Edit.DeleteReport");

			// The confirmation names the report by its imported title, and with no queued answer
			// the delete goes ahead.
			Assert.Equal("Are you sure you want to delete To delete?", _client.Messages.Single());
			Assert.DoesNotContain("JobDelete.rpt", Keys(grid));
			// The report must leave the grid, the module's registry and the stored report files
			// alike.
			Assert.False(Module.ReportsRegistry.Contains("JobDelete.rpt"));
			Assert.Empty(ObjectStore.Current.Select("ReportFile", r => r.GetValue<string>("Key") == "JobDelete.rpt"));
		}

		[Fact]
		public void OnlyImportedReportsCanBeDeleted()
		{
			Focus(OpenReports(), "AD_Technicians.rpt");
			// A built-in report keeps the Delete command disabled.
			Assert.False(TDE.MainMenuBar["Edit"]["Edit.DeleteReport"].MenuItem.Enabled);
		}

		[Fact]
		public void AnsweringNoKeepsTheReport()
		{
			BrariVanGrid grid = OpenReports();
			Import(Path.Combine(Path.GetTempPath(), "JobKeep.rpt"), "To keep");
			Focus(grid, "JobKeep.rpt");
			// The queued No answers the delete confirmation, so the report stays listed.
			_client.Answers.Enqueue(DialogResult.No);
			Click("Edit", "Edit.DeleteReport");
			Assert.Contains("JobKeep.rpt", Keys(grid));
		}

		[Fact]
		public void ImportRefusesAFileThatIsNotAReport()
		{
			string file = Path.Combine(Path.GetTempPath(), "JobNotAReport.txt");
			File.WriteAllText(file, "text");
			OpenReports();
			ClientFixture.WhenShown<ImportReportDialog>(delegate(ImportReportDialog dialog)
			{
				dialog.SelectedReportFile = file;
				ClientFixture.Find<DialogButtonBar>(dialog)[0].AcceptButton.PerformClick();
				// A refused import leaves the dialog open, so it is closed here to let the menu
				// click return.
				dialog.Close();
			});
			Click("File", "File.ImportReport");
			// Trim drops whitespace around the message before comparing it with the expected text.
			Assert.Equal("The selected file is not a valid report file. Select a file of type *.rpt.", _client.Messages.Single().Trim());
			Assert.False(Module.ReportsRegistry.Contains("JobNotAReport.txt"));
		}
		[Fact]
		public void ReportsMenuOfAModuleListsItsReportsAndPreviewsTheOneClicked()
		{
			OpenReports();
			// Builds the context menu another module would show for the Administration module's
			// reports.
			ContextMenuStrip menu = Module.BuildReportsMenuForModule(AdministrationModule.Key);

			// The default-print entry exists but is hidden for this module.
			Assert.False(menu.Items["Print Default"].Available);
			ToolStripItem technicians = menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Technicians");
			technicians.PerformClick();
			Assert.Equal(new[] { 1 }, TakePreviews());
		}

		[Fact]
		public void EntityReportShowsOnlyTheGivenIds()
		{
			OpenReports();
			// Each call opens its own preview window: Id 1 matches one technician and Id 999 none,
			// so the counts read 1 then 0.
			Module.PrintEntityReport("AD_Technicians.rpt", "Id", 1);
			Module.PrintEntityReport("AD_Technicians.rpt", "Id", 999);
			List<int> shown = TakePreviews();
			// Runs before the assert, so this step is done even when the counts are wrong.
			Module.ReportsRegistry["AD_Technicians.rpt"].UpdateFilteredBy();
			Assert.Equal(new[] { 1, 0 }, shown);
		}

		[Fact]
		public void SelectReportPreviewsAReportOfTheActiveModule()
		{
			// Import adds its report to the module chosen in the combo, here index 1.
			OpenReports(1);
			Import(Path.Combine(Path.GetTempPath(), "JobExperience.rpt"), "Experience technicians");
			// Switching the active module makes Print Report... list that module's reports.
			TDE.MainNavigationBar.PerformClick(TDE.MainNavigationBar[ExperienceModule.Key]);
			// Starts at -1 so a dialog that never opened cannot pass as a count.
			int listed = -1;
			ClientFixture.WhenShown<SelectReportDialog>(delegate(SelectReportDialog dialog)
			{
				BrariVanGrid grid = ClientFixture.Find<BrariVanGrid>(dialog)[0];
				listed = grid.ActiveView.DataRowCount;
				grid.ActiveView.FocusedRowHandle = 0;
				ClientFixture.Find<DialogButtonBar>(dialog)[0].AcceptButton.PerformClick();
			});
			Module.BuildReportsMenuForModule(ExperienceModule.Key).Items["Print Report..."].PerformClick();

			// The dialog lists only the one report imported for this module.
			Assert.Equal(1, listed);
			Assert.Equal(new[] { 1 }, TakePreviews());
		}
		[Fact]
		public void NewScheduleIsStoredAndListed()
		{
			List<string> listed = AddSchedule(delegate(ReportScheduleDialog dialog)
			{
				Schedule(dialog, "AD_Technicians.rpt", "ops@example.com");
				Named<BrariVanLabeledTextBox>(dialog, "subjectTextBox").Text = "Job schedule";
			});
			Assert.Contains("AD_Technicians.rpt", listed);
			// Checks the stored To address as well as the grid listing.
			Assert.Equal("ops@example.com", StoredSchedules("Job schedule").Single().GetValue<string>("ToAddress"));
		}

		[Fact]
		public void ScheduleOfADeletedReportOpensWithNoReportSelected()
		{
			BrariVanGrid reports = OpenReports();
			Import(Path.Combine(Path.GetTempPath(), "JobGone.rpt"), "Gone");
			AddSchedule(dialog => Schedule(dialog, "JobGone.rpt", "ops@example.com"));
			Focus(reports, "JobGone.rpt");
			Click("Edit", "Edit.DeleteReport");
			// Starts as "" rather than null, so the null check below fails if the edit dialog
			// never opened.
			object selected = "";
			InConsole<ReportSchedulesPanel>("Report Schedules", delegate(ReportSchedulesPanel panel)
			{
				BrariVanGrid grid = ClientFixture.Find<BrariVanGrid>(panel)[0];
				// Finds the schedule row by its ReportKey cell; First throws if the schedule was
				// not listed.
				grid.ActiveView.FocusedRowHandle = Enumerable.Range(0, grid.ActiveView.DataRowCount).First(r => Convert.ToString(grid.ActiveView.GetRowCellValue(r, "ReportKey")) == "JobGone.rpt");
				ClientFixture.WhenShown<ReportScheduleDialog>(delegate(ReportScheduleDialog dialog)
				{
					// The lookup's value after the report it named has been deleted.
					selected = Named<BrariVanLabeledGridLookUpEdit>(dialog, "selectedReportGridLookUpEdit").SelectedValue;
					ClientFixture.Find<DialogButtonBar>(dialog)[0].CancelButton.PerformClick();
				});
				Named<Button>(panel, "editButton").PerformClick();
			});
			Assert.Null(selected);
		}

		[Fact]
		public void ReportWithParametersIsRefusedForScheduling()
		{
			AddSchedule(delegate(ReportScheduleDialog dialog)
			{
				Schedule(dialog, "AD_UsersByDepartment.rpt", "ops@example.com");
				Named<BrariVanLabeledTextBox>(dialog, "subjectTextBox").Text = "Job parameters";
			});
			// The report named in this test needs parameters, so saving is refused and nothing is
			// stored.
			Assert.Contains("This report requires parameters and cannot be scheduled.", _client.Messages.Single());
			Assert.Empty(StoredSchedules("Job parameters"));
		}

		[Fact]
		public void ScheduleWithoutRecipientIsRefused()
		{
			AddSchedule(delegate(ReportScheduleDialog dialog)
			{
				// An empty To address is refused with a message, and no record is stored.
				Schedule(dialog, "AD_Vendors.rpt", "");
				Named<BrariVanLabeledTextBox>(dialog, "subjectTextBox").Text = "Job no recipient";
			});
			Assert.Contains("An e-mail address is required.", _client.Messages.Single());
			Assert.Empty(StoredSchedules("Job no recipient"));
		}

		[Fact]
		public void TimeOutsideOperatingHoursIsWarnedAndNoKeepsTheDialogOpen()
		{
			string caption = null;
			AddSchedule(delegate(ReportScheduleDialog dialog)
			{
				Schedule(dialog, "AD_Vendors.rpt", "ops@example.com");
				Named<BrariVanLabeledTextBox>(dialog, "subjectTextBox").Text = "Job night";
				// With operating hours obeyed, a daily window from 20:00 to 21:00 makes validation
				// warn.
				Named<BrariVanCheckBox>(dialog, "obeyOperatingHoursCheckBox").Checked = true;
				ClientFixture.Find<RecurrenceControl>(dialog)[0].Recurrence = new BrariVan.Core.BOM.Common.Recurrence { Frequency = BrariVan.Core.BOM.Common.FrequencyType.Daily, Periodicity = 1, StartTime = "20:00", EndTime = "21:00" };
				// Armed inside fill so it is ready before AddSchedule clicks OK; answering No
				// keeps the schedule dialog open, and AddSchedule then closes it unsaved.
				WhenShown("MessageBoxForm", delegate(Form box)
				{
					caption = box.Text;
					ClientFixture.Find<Button>(box).First(b => b.Text.Contains("No")).PerformClick();
				});
			});
			// The warning is identified by its caption, and nothing is stored after No.
			Assert.Equal("Schedule Validation", caption);
			Assert.Empty(StoredSchedules("Job night"));
		}

		[Fact]
		public void DeliveryOptionsAddCopyRecipients()
		{
			AddSchedule(delegate(ReportScheduleDialog dialog)
			{
				// The To address is left empty here; only the copy addresses are checked.
				Schedule(dialog, "AD_Locations.rpt", "");
				Named<BrariVanLabeledTextBox>(dialog, "subjectTextBox").Text = "Job copies";
				ClientFixture.WhenShown<DeliveryOptionsDialog>(delegate(DeliveryOptionsDialog options)
				{
					Named<BrariVanLabeledTextBox>(options, "ccAddressTextBox").Text = "lead@example.com";
					Named<BrariVanLabeledTextBox>(options, "bccAddressTextBox").Text = "audit@example.com";
					ClientFixture.Find<DialogButtonBar>(options)[0].AcceptButton.PerformClick();
				});
				// More opens the delivery options dialog, whose handler is already armed above.
				Named<Button>(dialog, "moreButton").PerformClick();
			});
			Record stored = StoredSchedules("Job copies").Single();
			Assert.Equal("lead@example.com", stored.GetValue<string>("CcAddress"));
			Assert.Equal("audit@example.com", stored.GetValue<string>("BccAddress"));
		}

		[Fact]
		public void RecipientChangedInDeliveryOptionsIsTheOneStored()
		{
			AddSchedule(delegate(ReportScheduleDialog dialog)
			{
				Schedule(dialog, "AD_Locations.rpt", "ops@example.com");
				Named<BrariVanLabeledTextBox>(dialog, "subjectTextBox").Text = "Job new recipient";
				ClientFixture.WhenShown<DeliveryOptionsDialog>(delegate(DeliveryOptionsDialog options)
				{
					// Replaces the To address typed in the main dialog; the stored value must be
					// this one.
					Named<BrariVanLabeledTextBox>(options, "toAddressTextBox").Text = "team@example.com";
					ClientFixture.Find<DialogButtonBar>(options)[0].AcceptButton.PerformClick();
				});
				Named<Button>(dialog, "moreButton").PerformClick();
			});
			Assert.Equal("team@example.com", StoredSchedules("Job new recipient").Single().GetValue<string>("ToAddress"));
		}

		/// <summary>Check now mails a due schedule's report as an attachment and sets its next run; a schedule not due yet is left alone.</summary>
		[Fact]
		public void CheckNowMailsTheReportOfADueSchedule()
		{
			// Local SMTP server from the configuration tests; each message it receives is kept as
			// text, and disposing it ends the server.
			using (ConfigurationPanelTests.SmtpSink sink = new ConfigurationPanelTests.SmtpSink())
			{
				// Points the client's mail settings at the sink's port.
				ConfigurationPanelTests.UseSmtp("localhost", sink.Port);
				// An hourly window that ends before it starts has no run: it fails alone.
				foreach (string subject in new[] { "Job never", "Job due", "Job tomorrow" })
				{
					AddSchedule(delegate(ReportScheduleDialog dialog)
					{
						Schedule(dialog, "AD_Technicians.rpt", "ops@example.com");
						Named<BrariVanLabeledTextBox>(dialog, "subjectTextBox").Text = subject;
						// Only "Job tomorrow" starts a day ahead, so it is the one not due yet.
						Named<BrariVanLabeledDateTimePicker>(dialog, "firstOccurrenceDateTimePicker").DateTime = subject == "Job tomorrow" ? DateTime.Today.AddDays(1) : DateTime.Today;
						// "Job never" has a window from 10:00 to 09:00, ending before it starts;
						// the others run daily across the whole day.
						ClientFixture.Find<RecurrenceControl>(dialog)[0].Recurrence = subject == "Job never"
							? new BrariVan.Core.BOM.Common.Recurrence { Frequency = BrariVan.Core.BOM.Common.FrequencyType.Hourly, Periodicity = 1, StartTime = "10:00", EndTime = "09:00" }
							: new BrariVan.Core.BOM.Common.Recurrence { Frequency = BrariVan.Core.BOM.Common.FrequencyType.Daily, Periodicity = 1, StartTime = "00:00", EndTime = "23:59" };
					});
				}
				InConsole<ReportScheduleMonitorAutomatedSchedulePanel>("Scheduled Reports/Automated Schedule", delegate(ReportScheduleMonitorAutomatedSchedulePanel panel)
				{
					// Check now runs the schedules in the background, so the results are awaited
					// below rather than read at once.
					Named<Button>(panel, "checkNowButton").PerformClick();
				});
				// Waits until the log reports the schedules that were not due, taken as the sign
				// the check has finished.
				DirectoryImporterTests.Until(() => ObjectStore.Current.Select("vSystemLog", r => Convert.ToString(r["Details"]).Contains("schedules were not due")).Count > 0);
				// The invalid window is logged on its own while the other schedules still run.
				Assert.Contains(ObjectStore.Current.Select("vSystemLog"), r => Convert.ToString(r["Details"]).Contains("end time is before its start time"));

				// Single proves exactly one mail carried the due subject.
				string mail = sink.Messages.Single(m => m.Contains("Subject: Job due"));
				Assert.DoesNotContain(sink.Messages, m => m.Contains("Subject: Job tomorrow"));
				Assert.Contains("To: ops@example.com", mail);
				// The attachment name is the report key with an .rtf extension.
				Assert.Contains("AD_Technicians.rtf", mail);
				// A daily schedule with periodicity 1 that ran today next runs at the start of
				// tomorrow.
				Assert.Equal(DateTime.Today.AddDays(1), StoredSchedules("Job due").Single().GetValue<DateTime>("NextRun"));
				// The schedule that was not due gets no NextRun field at all.
				Assert.False(StoredSchedules("Job tomorrow").Single().ContainsKey("NextRun"));
			}
		}

		[Fact]
		public void MailAttachmentIsTheFilteredReportAsRichText()
		{
			string file = Path.Combine(Path.GetTempPath(), "JobAttachment.rtf");
			// Exports the technicians report filtered to Id 1 as the file a mail would attach.
			new ExportReportAsMailAttachmentCommand(Module).Execute(this, new ExportReportAsMailAttachmentCommandArgs("ExportReportAsMailAttachment", file, "Id", typeof(int), 1, "AD_Technicians.rpt"));
			// Done before reading the file, so it also runs when the checks below fail.
			Module.ReportsRegistry["AD_Technicians.rpt"].UpdateFilteredBy();
			string text = File.ReadAllText(file);
			// "{\rtf1" is the header every RTF document starts with.
			Assert.StartsWith("{\\rtf1", text);
			Assert.Contains("admin", text);
			// The filter leaves exactly one record in the export.
			Assert.Contains("Records: 1", text);
		}

		/// <summary>A print-output panel as another add-in places it in the console.</summary>
		private sealed class TechniciansPrintOutputPanel : PrintOutputBaseConfigurationPanel
		{
			/// <summary>
			/// Passes a panel name, the Administration module key, the report key and the number
			/// 9042 to the base panel.
			/// </summary>
			public TechniciansPrintOutputPanel() : base("TechniciansPrintOutput", AdministrationModule.Key, "AD_Technicians.rpt", 9042)
			{
			}
		}

		[Fact]
		public void PrintOutputIsCustomisedExportedAndRestored()
		{
			string custom = Path.Combine(Path.GetTempPath(), "JobCustom.rpt");
			string exported = Path.Combine(Path.GetTempPath(), "JobCustomExport.rpt");
			string empty = Path.Combine(Path.GetTempPath(), "JobEmpty.rpt");
			File.WriteAllText(custom, "<report title=\"Custom technicians\" table=\"Technician\" />");
			File.Delete(exported);
			// The panel is hosted in its own shown form, outside the Admin Console.
			using (Form host = new Form())
			{
				TechniciansPrintOutputPanel panel = new TechniciansPrintOutputPanel();
				host.Controls.Add(panel);
				host.Show();
				// An empty file is not a valid report, so the import throws ArgumentException out
				// of the button click.
				File.WriteAllText(empty, "");
				WhenFileDialog(empty);
				Assert.Throws<ArgumentException>(() => Named<Button>(panel, "importReportButton").PerformClick());
				// The failed import must register no custom copy.
				Assert.False(Module.ReportsRegistry.Contains("AD_Technicians_custom.rpt"));

				WhenFileDialog(custom);
				Named<Button>(panel, "importReportButton").PerformClick();
				// A valid import registers the copy under the report key with "_custom" before the
				// extension.
				Assert.True(Module.ReportsRegistry.Contains("AD_Technicians_custom.rpt"));

				WhenFileDialog(exported);
				Named<Button>(panel, "exportReportButton").PerformClick();
				// The export writes the custom report, which still carries its title.
				Assert.Contains("Custom technicians", File.ReadAllText(exported));

				// Yes confirms restoring the default output.
				WhenShown("MessageBoxForm", box => ClientFixture.Find<Button>(box).First(b => b.Text.Contains("Yes")).PerformClick());
				Named<Button>(panel, "restoreDefaultOutputButton").PerformClick();
			}
			// Checked after the host form is disposed: restoring removes the custom copy from both
			// the registry and the store.
			Assert.False(Module.ReportsRegistry.Contains("AD_Technicians_custom.rpt"));
			Assert.Empty(ObjectStore.Current.Select("ReportFile", r => r.GetValue<string>("Key") == "AD_Technicians_custom.rpt"));
		}
	}
}
