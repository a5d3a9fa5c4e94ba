/*
 * Exercises the Experience page, its guided tasks and its navigation links. Helpers open the page
 * and click a task's "Try it" link. The tests then follow GuidedTaskManager's current step as each
 * action hands the task on. Completed tasks are checked through the guided-task logs, which are
 * read and written through a database session with the administration service. The constructor and
 * Dispose both cancel the current task, so a task one test starts never carries into the next.
 */
namespace Tests.Jobs
{
	using System;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.WinForms;
	using BrariVan.Application.TechnicianClient.AddIn.Administration;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.DataAccess;
	using DevExpress.XtraNavBar;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;
	using Stubs.Database;
	using Xunit;
	using static Tests.Jobs.ClientFixture;

	/// <summary>The experience jobs: the Experience navigation bar item, its guided tasks and links.</summary>
	[Collection("Client")]
	public class ExperienceTests : IDisposable
	{
		private readonly ClientFixture _client;

		public ExperienceTests(ClientFixture client)
		{
			_client = client;
			_client.Reopen();
			GuidedTaskManager.Instance.CancelCurrentTask();
		}

		public void Dispose()
		{
			GuidedTaskManager.Instance.CancelCurrentTask();
		}

		#region Helpers

		/// <summary>Clicks the Experience navigation bar item and returns its page, loaded.</summary>
		private ValuePropositionPanel OpenExperience()
		{
			_client.Window.Show();
			TDE.MainNavigationBar.PerformClick(TDE.MainNavigationBar[ExperienceModule.Key]);
			// Pumping messages lets the page load before BrowseControl is cast to the Experience
			// page.
			Application.DoEvents();
			return (ValuePropositionPanel)TDE.ActiveExplorer.BrowseControl;
		}

		/// <summary>The "Try it" link of <paramref name="task"/> on the page.</summary>
		private static LinkLabel TryIt(ValuePropositionPanel page, string task)
		{
			// A link matches only when its Tag is a GuidedTask with that name and its text is "Try
			// it". First throws if the page has none.
			return ClientFixture.Find<LinkLabel>(page).First(l => l.Tag is GuidedTask && ((GuidedTask)l.Tag).TaskName == task && l.Text == "Try it");
		}

		private static void Click(LinkLabel link)
		{
			// Calls the protected OnLinkClicked through reflection, on the first link, to raise
			// LinkClicked as a user click would.
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
		}

		/// <summary>Clicks the Experience navigation bar's link <paramref name="name"/>.</summary>
		private static void ClickNavigation(string name)
		{
			NavBarControl bar = ClientFixture.Find<NavBarControl>(TDE.MainNavigationBar[ExperienceModule.Key].ContainerControl)[0];
			bar.Items.Cast<NavBarItem>().First(i => i.Name == name).Links[0].PerformClick();
		}

		private static string StepName
		{
			// Null when no task is running, which is how the tests check that a task has ended or
			// been cancelled.
			get { return GuidedTaskManager.Instance.CurrentStep == null ? null : GuidedTaskManager.Instance.CurrentStep.Name; }
		}

		private static GuidedTaskLogCollection Logs()
		{
			// Reads the logs kept for the signed-in technician, found by the session's client
			// identifier.
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (session = session.Connect())
					return AdministrationAddIn.Instance.AdministrationModule.Service.GetGuidedTaskLogsByTechnicianId(session, TDE.Session.ClientIdentifier);
			}
			finally
			{
				session.Close();
			}
		}

		private static void Log(string task)
		{
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try
			{
				session = session.Connect();
				Technician technician = AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnician(session, TDE.Session.ClientIdentifier);
				// Stores a completed log for the current technician with a fixed date. A test
				// builds its expected query string from that date. SaveChanges must run before the
				// session is closed.
				AdministrationAddIn.Instance.AdministrationModule.Service.PersistGuidedTaskLog(session, new GuidedTaskLog(task, new DateTime(2026, 12, 1), technician));
				session.SaveChanges();
			}
			finally
			{
				session.Close();
			}
		}

		#endregion

		[Fact]
		public void TryItCreateTechnicianRunsThroughTheConsoleTheDialogAndSaveAndIsLoggedDone()
		{
			// The task object is taken from the link's Tag first so its IsCompleted flag can be
			// checked at the end. The page is opened again for the click.
			GuidedTask task = (GuidedTask)TryIt(OpenExperience(), "CreateTechnician").Tag;
			Click(TryIt(OpenExperience(), "CreateTechnician"));
			Assert.Equal("OpenHelpDeskModule", StepName);
			// The first two steps belong to the help desk add-in (not here): its module, then its
			// Technicians link, which opens the console's Technicians panel and hands the task on.
			GuidedTaskManager.Instance.CompleteCurrentStep();
			string afterAdd = null, afterSave = null;
			ClientFixture.WhenShown<AdministrationConsoleShell>(delegate(AdministrationConsoleShell console)
			{
				// Focusing the Technicians node shows its panel. Passing that panel to
				// CompleteCurrentStep hands the task on to it.
				ClientFixture.Find<TreeList>(console)[0].FocusedNode = FindNode(ClientFixture.Find<TreeList>(console)[0].Nodes, "Technicians");
				TechnicianConfigurationPanel panel = ClientFixture.Find<TechnicianConfigurationPanel>(console).First(p => p.Visible);
				GuidedTaskManager.Instance.CompleteCurrentStep(panel);
				// Registered before the add button is clicked, because the click shows the dialog
				// and this callback fills it in.
				ClientFixture.WhenShown<TechnicianDialog>(delegate(TechnicianDialog dialog)
				{
					// The window system activates a dialog it shows; Xvfb has no window manager to do so.
					typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { EventArgs.Empty });
					// The step is read once the dialog is activated; the asserts expect
					// FillOutForm here and ClickOKButton after the accept button.
					afterAdd = StepName;
					Named<Control>(dialog, "nameLabeledTextBox").Text = "Guided Tech";
					Named<Control>(dialog, "userNameTextBox").Text = "guided";
					ClientFixture.Find<DialogButtonBar>(dialog)[0].AcceptButton.PerformClick();
					afterSave = StepName;
					// Closed only if saving left it open, so the add click can return.
					if (dialog.Visible)
						dialog.Close();
				});
				Named<Button>(panel, "addButton").PerformClick();
				Named<Button>(console, "okButton").PerformClick();
			});
			TDE.MainMenuBar["Tools"]["Tools.AdminConsole"].PerformClick();
			// Single throws unless exactly one technician has this login. The record is then
			// deleted so the store does not keep it for other tests.
			Stubs.Database.Record made = ObjectStore.Current.Select("Technician", r => (string)r["Login"] == "guided").Single();
			ObjectStore.Current.Delete("Technician", made.Id);

			Assert.Equal(new string[0], _client.Messages);
			Assert.Equal("FillOutForm", afterAdd);
			Assert.Equal("ClickOKButton", afterSave);
			Assert.Null(StepName);
			Assert.True(task.IsCompleted);
			Assert.Contains(Logs().Cast<GuidedTaskLog>(), l => l.GuidedTaskName == "CreateTechnician");
		}

		[Fact]
		public void ViewPredefinedReportOpensReportsThenWaitsForTheInventoryModule()
		{
			Click(TryIt(OpenExperience(), "ViewPredefinedReport"));
			Assert.Equal("OpenReportsModule", StepName);

			// Opening the Reporting module completes the first step.
			TDE.MainNavigationBar.PerformClick(TDE.MainNavigationBar[ReportingModule.Key]);
			// Handed on to the reports page: the next step needs the inventory add-in (not here).
			Assert.Equal("SelectInventoryInReportsByModuleDropDown", StepName);

			// Returning to the Experience page ends the waiting task, so no step remains.
			OpenExperience();
			Assert.Null(StepName);
		}

		[Fact]
		public void StopTheRunningTaskAsksThenStopsIt()
		{
			Click(TryIt(OpenExperience(), "AuditLocalMachine"));
			Assert.Equal("OpenInventoryModule", StepName);

			ClickNavigation("stopRunningTaskNavBarItem");

			// Exactly this prompt is shown once, and afterwards no step remains, so the task was
			// stopped.
			Assert.Equal(new[] { "Do you want to stop the running task?" }, _client.Messages);
			Assert.Null(StepName);
		}

		[Fact]
		public void TryItWhileATaskRunsAsksAndNoKeepsTheRunningTask()
		{
			ValuePropositionPanel page = OpenExperience();
			Click(TryIt(page, "AuditLocalMachine"));
			// No answers the prompt raised by starting a second task while the first is running.
			_client.Answers.Enqueue(DialogResult.No);

			Click(TryIt(page, "CreateWorkOrder"));

			Assert.Single(_client.Messages);
			Assert.Equal("AuditLocalMachine", GuidedTaskManager.Instance.CurrentTask.TaskName);
		}

		[Fact]
		public void ResetYourProgressDeletesTheLogsAndClearsTheMarks()
		{
			GuidedTask task = (GuidedTask)TryIt(OpenExperience(), "CreateRequestor").Tag;
			// Marking the task done and logging it gives the reset both a flag and a log to clear.
			task.IsCompleted = true;
			Log("CreateRequestor");

			ClickNavigation("resetYourProgressNavBarItem");

			Assert.Single(_client.Messages);
			Assert.Empty(Logs());
			Assert.False(task.IsCompleted);
		}

		[Fact]
		public void ResetAnsweredNoKeepsTheProgress()
		{
			OpenExperience();
			Log("CreateRequestor");
			// No refuses the reset, so the stored log must remain.
			_client.Answers.Enqueue(DialogResult.No);

			ClickNavigation("resetYourProgressNavBarItem");

			Assert.Contains(Logs().Cast<GuidedTaskLog>(), l => l.GuidedTaskName == "CreateRequestor");
		}

		[Fact]
		public void SendUsAQuestionAsksWhetherToSendTheProgressAndCancelSendsNothing()
		{
			OpenExperience();
			_client.Answers.Enqueue(DialogResult.Cancel);

			ClickNavigation("sendUsAQuestionNavBarItem");

			// The only message is the localized prompt; Cancel ends the command without sending.
			Assert.Equal(new[] { TDE.Localizer.GetLabelLocalized(6821) }, _client.Messages);
		}

		[Fact]
		public void TheQuestionUrlCarriesEachTasksProgressOnceATaskIsDoneTwice()
		{
			// Two logs for the same task; after building the query string only one remains in
			// storage.
			Log("CreateRequestor");
			Log("CreateRequestor");
			SendUsAQuestionCommand command = (SendUsAQuestionCommand)TDE.Modules[ExperienceModule.Key].Commands["SendUsAQuestion"];

			string progress = SendUsAQuestionCommand.GetGuidedTaskProgressInformationAsQueryString();

			Assert.Single(Logs().Cast<GuidedTaskLog>(), l => l.GuidedTaskName == "CreateRequestor");
			// The string starts with a t1 entry, has y and n entries, and ends with a d2 entry
			// carrying the logged date in short date format. Each entry ends with "&".
			Assert.StartsWith("t1=", progress);
			Assert.Contains("t2=y&", progress);
			Assert.Contains("t3=n&", progress);
			Assert.EndsWith("d2=" + new DateTime(2026, 12, 1).ToShortDateString() + "&", progress);
			// The command's format puts the given query string after the question page's address.
			Assert.Equal("http://localhost:8731/topics/ask.htm?b=1&lang=en", string.Format(command.AskAQuestionUrlFormat, "b=1&lang=en"));
		}

		[Fact]
		public void SignUpForAWebinarOpensTheWebinarPageInTheUsersLanguage()
		{
			OpenExperience();
			SignUpForWebinar command = (SignUpForWebinar)TDE.Modules[ExperienceModule.Key].Commands["SignUpForWebinar"];

			ClickNavigation("signUpForWebinarNavBarItem");

			// No question first; without a browser on the machine the start fails with its message.
			Assert.All(_client.Messages, m => Assert.Contains("Cannot find the specified file", m));
			// The webinar address takes the help configuration's language code.
			Assert.Equal("http://localhost:8731/topics/webinar.htm?lang=en", string.Format(command.WebinarUrlFormat, HelpConfiguration.LanguageCode));
		}

		[Fact]
		public void SelfServiceExperienceIsOfferedOnlyWhereTheSelfServiceWebIsInstalled()
		{
			ApplicationModule module;

			// The Self Service experience module is not registered and the navigation bar has no
			// item for it while the web is not installed.
			Assert.False(BrariVan.Business.Administration.Administration.ConfigurationManager.SelfServiceConfiguration.IsWebInstalled);
			Assert.False(TDE.Modules.TryGetValue(SelfServiceExperienceModule.Key, out module));
			Assert.Null(TDE.MainNavigationBar[SelfServiceExperienceModule.Key]);
		}

		[Fact]
		public void LaunchSelfServiceStaysOffUnderTheDemoLicenceEvenWithTheWebInstalled()
		{
			BrariVan.Business.Administration.SelfServiceConfiguration web = BrariVan.Business.Administration.Administration.ConfigurationManager.SelfServiceConfiguration;
			web.IsWebInstalled = true;
			web.WebServerURL = "http://localhost:8731/";
			// The setting is saved here and restored and saved again in finally, so later tests
			// still see the web as not installed.
			web.SaveChanges();
			try
			{
				LaunchSelfServiceWebCommand command = new LaunchSelfServiceWebCommand(AdministrationAddIn.Instance.ExperienceModule);
				// Enabled is recomputed by ValidateCommandState, so it is read only after that
				// call.
				command.ValidateCommandState();

				Assert.False(command.Enabled);
			}
			finally
			{
				web.IsWebInstalled = false;
				web.SaveChanges();
			}
		}

		[Fact]
		public void ConsolePanelsOfOtherAddInsAreAddedWhenTheConsoleLoads()
		{
			bool raised = false;
			EventHandler<EventArgs> load = delegate { raised = true; };
			// The handler is removed in finally because the module instance outlives this test.
			AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad += load;
			int roots = -1;
			ClientFixture.WhenShown<AdministrationConsoleShell>(delegate(AdministrationConsoleShell console)
			{
				// The reporting module adds its Reporting node under Configuration through this hook.
				roots = FindNode(ClientFixture.Find<TreeList>(console)[0].Nodes, "Reporting") == null ? 0 : 1;
				console.Close();
			});
			try
			{
				TDE.MainMenuBar["Tools"]["Tools.AdminConsole"].PerformClick();
			}
			finally
			{
				AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad -= load;
			}

			Assert.True(raised);
			Assert.Equal(1, roots);
		}

		[Fact]
		public void SharedServicesListTheTechniciansAndGridPublishingIsOffUnderTheDemoLicence()
		{
			// The technician list for the Assignment area must include Administrator, and the
			// license cache must not be empty.
			TechnicianInfoCollection technicians = AdministrationAddIn.GetTechnicians(BrariVan.Business.Administration.ShowTechniciansConfiguration.TechniciansArea.Assignment);

			Assert.Contains(technicians.Cast<TechnicianInfo>(), t => t.Name == "Administrator");
			Assert.NotEmpty(AdministrationAddIn.Instance.AdministrationModule.DataCache.LicenseTypeInfos);
			Assert.False(BrariVanGrid.AllowPublishing);
		}
	}
}
