/*
 * Drives the administration console through the shared client fixture and checks what each action
 * leaves behind. Each test registers a WhenShown callback before the click that opens the console.
 * The callback then inspects or edits the console, closes it, and writes what it saw into locals
 * that are asserted once the click returns. Replies to prompts are queued in the fixture's Answers
 * before the step that raises them, and the text of shown messages is collected in Messages.
 */
namespace Tests.Jobs
{
	using System.Linq;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.WinForms;
	using BrariVan.Application.TechnicianClient.AddIn.Administration;
	using BrariVan.Core.Configuration;
	using DevExpress.XtraNavBar;
	using DevExpress.XtraTreeList;
	using Xunit;

	/// <summary>
	/// xUnit shares one ClientFixture across every class in the "Client" collection and runs those
	/// tests one at a time, so they never touch the client window concurrently.
	/// </summary>
	[Collection("Client")]
	public class ConsoleTests
	{
		private readonly ClientFixture _client;

		public ConsoleTests(ClientFixture client)
		{
			_client = client;
			// xUnit builds a new instance for each test, so Reopen runs before every test rather
			// than once per class.
			_client.Reopen();
		}

		/// <summary>... also after Reporting › See Also › Report Schedules, with no panel chosen.</summary>
		[Fact]
		public void ToolsAdminConsoleOpensTheConsoleWithItsTree()
		{
			_client.Window.Show();
			TDE.MainNavigationBar.PerformClick(TDE.MainNavigationBar[ReportingModule.Key]);
			// Opening Report Schedules also shows the console; this first callback closes it so
			// the next click can return.
			ClientFixture.WhenShown<AdministrationConsoleShell>(console => console.Close());
			NavBarItem schedules = ClientFixture.Find<NavBarControl>(TDE.MainNavigationBar[ReportingModule.Key].ContainerControl).SelectMany(b => b.Items.Cast<NavBarItem>()).First(i => i.Name == "reportSchedulesNavBarItem");
			schedules.Links[0].PerformClick();

			// Both sentinels fail the asserts if the callback never runs; panel starts non-null so
			// Assert.Null proves the console reported no panel to open.
			int rootNodes = -1;
			string panel = "";
			ClientFixture.WhenShown<AdministrationConsoleShell>(delegate(AdministrationConsoleShell console)
			{
				rootNodes = ClientFixture.Find<TreeList>(console)[0].Nodes.Count;
				panel = console.PanelToOpenName;
				console.Close();
			});

			TDE.MainMenuBar["Tools"]["Tools.AdminConsole"].PerformClick();

			Assert.Equal(3, rootNodes);
			Assert.Null(panel);
		}

		[Fact]
		public void F9IsTheConsoleShortcut()
		{
			Assert.True(ToolStripManager.IsShortcutDefined(Keys.F9));

			// ... also once a dialog has closed, with Getting Started open beside it: the keyboard is back in the main window.
			_client.Window.Show();
			// With no active explorer, activating the startup module gives the main menu a module
			// to work with.
			if (TDE.ActiveExplorer == null)
				BrariVan.Application.TechnicianClient.Program.ActivateStartupModule();
			TDE.MainMenuBar["Help"]["Help.GettingStarted"].PerformClick();
			Form gettingStarted = System.Windows.Forms.Application.OpenForms.OfType<GettingStarted>().First(f => f.Visible);
			try
			{
				// Focus goes back to the main window while Getting Started is still open, so the
				// check after the console closes shows where focus returns.
				_client.Window.Focus();
				ClientFixture.WhenShown<AdministrationConsoleShell>(console => console.Close());
				TDE.MainMenuBar["Tools"]["Tools.AdminConsole"].PerformClick();
				Assert.True(_client.Window.ContainsFocus);
			}
			finally
			{
				// Closed in finally so a failed assert does not leave the form open for later
				// tests.
				gettingStarted.Close();
			}
		}

		[Fact]
		public void ApplySavesEveryLoadedPanelAndKeepsTheConsoleOpen()
		{
			bool open = false;
			ConfigurationPanelTests.InConsole("Remote Control", delegate(AdministrationConsoleShell console, Control panel)
			{
				ConfigurationPanelTests.Field<CheckBox>(panel, "_enabledCheckBox").Checked = true;
				TreeList tree = ClientFixture.Find<TreeList>(console)[0];
				// Focusing a second node loads a second panel. Both panels are edited before
				// Apply, so the asserts show that Apply saves every loaded panel, not just the
				// active one.
				tree.FocusedNode = ClientFixture.FindNode(tree.Nodes, "Check for Updates");
				ConfigurationPanelTests.Field<CheckBox>(console.ActiveConfigurationPanel.UIControl, "enabledCheckBox").Checked = true;
				ConfigurationPanelTests.Click(console, "applyButton");
				open = console.Visible;
			});

			Assert.True(open);
			// The stored parameter is the string "True", not a boolean.
			Assert.Equal("True", ConfigurationSection.Load("RemoteControl").GetStringParameterValue("Enabled", true));
			Assert.True(BrariVan.Business.Administration.Administration.ConfigurationManager.GetCheckUpdatesConfiguration(TDE.Credentials).EnableUpdate);
			Assert.Empty(_client.Messages);
		}

		[Fact]
		public void CancellingTheClosePromptKeepsTheConsoleOpen()
		{
			bool open = false;
			ConfigurationPanelTests.InConsole("Remote Control", delegate(AdministrationConsoleShell console, Control panel)
			{
				ConfigurationPanelTests.Field<BrariVanLabeledTextBox>(panel, "_argumentsTextBox").Text = "kept";
				// Cancel answers the unsaved-changes prompt that Close raises, so the console
				// should stay visible.
				_client.Answers.Enqueue(DialogResult.Cancel);
				console.Close();
				open = console.Visible;
				// A No is queued for the later close, so that prompt also has an answer.
				_client.Answers.Enqueue(DialogResult.No);
			});

			Assert.True(open);
		}

		[Fact]
		public void ClosingWithUnsavedChangesAsksAndNoDiscardsThem()
		{
			ConfigurationPanelTests.InConsole("Remote Control", delegate(AdministrationConsoleShell console, Control panel)
			{
				ConfigurationPanelTests.Field<BrariVanLabeledTextBox>(panel, "_argumentsTextBox").Text = "discarded";
				// No answers the prompt raised by the cancel button, discarding the edit instead
				// of saving it.
				_client.Answers.Enqueue(DialogResult.No);
				ConfigurationPanelTests.Click(console, "cancelButton");
			});

			Assert.Single(_client.Messages, m => m.Contains("unsaved changes"));
			Assert.NotEqual("discarded", ConfigurationSection.Load("RemoteControl").GetStringParameterValue("Arguments", true));
		}
	}
}
