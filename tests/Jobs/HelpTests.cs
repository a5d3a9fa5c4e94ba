/*
 * Drives the client's help features end to end under xUnit. HelpServer is a class fixture that
 * makes sure the help search server answers before the first HelpTests test runs; it starts the
 * server from the test output folder only when nothing answers yet, and it kills only a process it
 * started itself. Each test shares the client of the "Client" collection through ClientFixture and
 * drives menus, buttons and embedded browsers. A dialog handler is registered with WhenShown
 * before the click that shows the dialog, and the values it captures are read after the click
 * returns. Tests that open help windows close them in finally blocks, so the next test starts with
 * no help forms open.
 */
namespace Tests.Jobs
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Reflection;
	using System.Windows.Forms;

	using AxSHDocVw;
	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.WinForms;
	using BrariVan.Application.TechnicianClient;
	using BrariVan.Application.TechnicianClient.AddIn.Administration;
	using DevExpress.XtraNavBar;
	using mshtml;
	using Xunit;

	/// <summary>
	/// The help search server (stubs/KBSearchServer, built beside the tests) on the port of the
	/// client's App.config setting, started for the help tests.
	/// </summary>
	public sealed class HelpServer : IDisposable
	{
		/// <summary>
		/// Base address of the topics pages. Answers probes it, and other tests build expected
		/// addresses from it, such as this value plus "ask.htm?lang=en" for the Getting Started web
		/// link.
		/// </summary>
		public const string Url = "http://localhost:8731/topics/";
		/// <summary>
		/// Stays null when a server already answered, so Dispose then leaves that server running.
		/// </summary>
		private readonly Process _server;

		public HelpServer()
		{
			// Reuses a server that already answers instead of starting a second one on the same
			// port.
			if (Answers())
				return;
			// Starts the executable from the test output folder with the port as its only
			// argument; UseShellExecute must be false for the standard output redirect to be
			// allowed.
			_server = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KBSearchServer.exe"), "8731") { UseShellExecute = false, RedirectStandardOutput = true });
			// Polls up to 100 times at 100 ms, about 10 seconds. If the server still does not
			// answer, the constructor returns anyway and the tests fail on their own requests.
			for (int i = 0; i < 100 && !Answers(); i++)
				System.Threading.Thread.Sleep(100);
		}

		/// <summary>
		/// True only when the topics page downloads and its text contains "Contents", so a port
		/// answered by some other service does not count. Any WebException, such as a refused
		/// connection, a timeout or an HTTP error, counts as not answering.
		/// </summary>
		private static bool Answers()
		{
			try
			{
				using (WebClient client = new WebClient())
					return client.DownloadString(Url).Contains("Contents");
			}
			catch (WebException)
			{
				return false;
			}
		}

		/// <summary>
		/// Kills only the process this fixture started, and only while it is still running.
		/// </summary>
		public void Dispose()
		{
			if (_server != null && !_server.HasExited)
				_server.Kill();
		}
	}

	/// <summary>
	/// Classes in the same xUnit collection never run in parallel, so this class shares the client
	/// with the other "Client" classes one test at a time.
	/// </summary>
	[Collection("Client")]
	public class HelpTests : IClassFixture<HelpServer>
	{
		private readonly ClientFixture _client;

		public HelpTests(ClientFixture client, HelpServer server)
		{
			_client = client;
			// xUnit builds a new instance for each test, so the client is reopened before every
			// test.
			_client.Reopen();
		}

		#region Helpers

		private static void Click(Control parent, string text)
		{
			// Compares the caption with its '&' mnemonic markers removed, so "&Search" matches
			// "Search"; First throws when no button matches, which fails the test.
			ClientFixture.Find<Button>(parent).First(b => b.Text.Replace("&", "") == text).PerformClick();
		}

		private static string Title(AxWebBrowser browser)
		{
			// Casts the browser's document to the MSHTML document interface to read the page
			// title; this needs a loaded page.
			return ((IHTMLDocument2)browser.Document).title;
		}

		/// <summary>Double-clicks the link shown at <paramref name="index"/> in the browser's link list.</summary>
		private static void FollowLink(AxWebBrowser browser, int index)
		{
			ListBox links = ClientFixture.Find<ListBox>(browser)[0];
			links.SelectedIndex = index;
			// OnDoubleClick is protected on Control, so it is reached through reflection; the
			// double-click handler then acts on the row set in SelectedIndex just before.
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(links, new object[] { EventArgs.Empty });
		}

		private static ApplicationHelpWindow HelpWindow
		{
			get { return (ApplicationHelpWindow)TDE.Cache[ApplicationHelpWindow.Identifier]; }
		}

		private static T OpenForm<T>() where T : Form
		{
			// Only a visible form counts, so a hidden form left open does not satisfy a test;
			// returns null when there is none.
			return System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
		}

		/// <summary>Searches the help window for <paramref name="phrase"/> and waits for the results page.</summary>
		private static AxWebBrowser Search(string phrase)
		{
			// The search answers on the UI thread's context, as in the client's message loop.
			if (!(System.Threading.SynchronizationContext.Current is WindowsFormsSynchronizationContext))
				System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			AdministrationAddIn.Instance.ShowApplicationHelpWindow();
			ApplicationHelpWindow window = HelpWindow;
			// The setting of the client's App.config (the test runner reads no config of the tests).
			window.HelpAndKnowledgeBaseSearchService.Url = "http://localhost:8731/KBSearchService/KBSearchService.asmx";
			// The first labeled text box of the help window holds the search phrase.
			ClientFixture.Find<BrariVanLabeledTextBox>(window)[0].Text = phrase;
			Click(window, "Search");
			// Index 1 is the second browser of the window, which shows the results; index 0 shows
			// the help pages, as the other tests read it.
			AxWebBrowser results = ClientFixture.Find<AxWebBrowser>(window)[1];
			// Pumps messages for up to 200 passes of 50 ms, about 10 seconds, until the results
			// page loads. On a timeout the browser is returned anyway, and the caller's asserts
			// fail.
			for (int i = 0; i < 200 && !results.LocationURL.EndsWith("HelpSearchResults.htm"); i++)
			{
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			return results;
		}

		private static void CloseHelp()
		{
			// ToList copies the matches first, because closing a form removes it from OpenForms
			// while it is being enumerated.
			foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f is ApplicationHelpWindow || f is ApplicationHelpTopicDialog).ToList())
				form.Close();
		}

		#endregion

		#region Jobs

		[Fact]
		public void HelpInUserPreferencesShowsItsTopicInTheHelpWindow()
		{
			string title = null;
			// Runs on the dialog that the menu click opens. It clicks Help, reads the title of the
			// help window's first browser, then closes both help and dialog so the click can
			// return.
			ClientFixture.WhenShown<UserPreferencesDialog>(delegate(UserPreferencesDialog dialog)
			{
				Click(dialog, "Help");
				title = Title(ClientFixture.Find<AxWebBrowser>(HelpWindow)[0]);
				CloseHelp();
				dialog.Close();
			});

			TDE.MainMenuBar["Tools"]["Tools.UserPreferences"].PerformClick();

			Assert.Equal("Setting your preferences", title);
		}

		[Fact]
		public void HelpSearchShowsTheResultsAndAClickedResultOpensItsTopic()
		{
			try
			{
				// Search blocks until the results page has loaded; the first list entry is the top
				// result.
				AxWebBrowser results = Search("demo licence");
				Assert.Equal("Features are not available with the demo licence", ClientFixture.Find<ListBox>(results)[0].Items[0]);

				// Following that result opens the topic dialog, which OpenForm finds as the
				// visible form of its type.
				FollowLink(results, 0);

				Assert.Equal("Features are not available with the demo licence", OpenForm<ApplicationHelpTopicDialog>().Text);
			}
			finally
			{
				CloseHelp();
			}
		}

		[Fact]
		public void GettingStartedOpensWhenTheMainWindowShows()
		{
			// Uses a new main form rather than the shared client window, so the Getting Started
			// hook sees a fresh Shown event; using disposes the form afterwards.
			using (BrariVanForm window = new BrariVanForm())
			{
				Program.ShowGettingStartedWhenShown(window);
				window.Show();
				// Ten DoEvents passes let the Shown handler run and the Getting Started form
				// appear.
				for (int i = 0; i < 10; i++)
					System.Windows.Forms.Application.DoEvents();
				GettingStarted gettingStarted = OpenForm<GettingStarted>();
				Assert.NotNull(gettingStarted);
				gettingStarted.Close();
			}
		}

		[Fact]
		public void HelpGettingStartedLinksOpenTheConsoleAtThePanelAndDontShowIsSaved()
		{
			// Activates the startup module when no explorer is active yet, before the main menu is
			// used.
			if (TDE.ActiveExplorer == null)
				Program.ActivateStartupModule();
			TDE.MainMenuBar["Help"]["Help.GettingStarted"].PerformClick();
			GettingStarted gettingStarted = OpenForm<GettingStarted>();
			try
			{
				string panel = null;
				// Records which panel the console command was asked to open, then closes the
				// console so the link click returns.
				ClientFixture.WhenShown<AdministrationConsoleShell>(delegate(AdministrationConsoleShell console)
				{
					panel = ((DisplayAdministrationConsole)AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayAdministrationConsole"]).PanelToOpenName;
					console.Close();
				});
				NavItem(gettingStarted, "Configure technicians").Links[0].PerformClick();
				// The first check box is the setting that the second assert reads back from the
				// technician's stored preferences.
				ClientFixture.Find<CheckBox>(gettingStarted)[0].Checked = true;

				Assert.Equal("StaffBaseDataConfigurationPanel", panel);
				Assert.False(BrariVan.Business.Administration.Administration.ConfigurationManager.GetTechnicianPreferencesConfiguration(TDE.Session.PrincipalName).ShowGettingStartedWindow);
			}
			finally
			{
				// Unticks it again so the stored setting does not carry over into later tests that
				// expect Getting Started to show.
				ClientFixture.Find<CheckBox>(gettingStarted)[0].Checked = false;
				gettingStarted.Close();
			}
		}

		[Fact]
		public void UserPreferencesAreSavedAndReadBack()
		{
			ClientFixture.WhenShown<UserPreferencesDialog>(delegate(UserPreferencesDialog dialog)
			{
				ClientFixture.Find<CheckBox>(dialog).First(c => c.Text == "Auto Refresh Home Page").Checked = true;
				ClientFixture.Find<NumericUpDown>(dialog)[0].Value = 15;
				// Both text boxes of the password panel get the same text, so the password and its
				// confirmation match.
				foreach (BrariVanLabeledTextBox box in ClientFixture.Find<BrariVanLabeledTextBox>(ClientFixture.Find<PasswordPanel>(dialog)[0]))
					box.Text = "s3cret";
				Click(dialog, "OK");
				// OK can leave the dialog open, for example when its input is refused; closing it
				// makes sure the menu click returns.
				if (dialog.Visible)
					dialog.Close();
			});
			TDE.MainMenuBar["Tools"]["Tools.UserPreferences"].PerformClick();

			bool autoRefresh = false;
			decimal interval = 0;
			// Opens the dialog a second time to read the values back from a freshly loaded dialog.
			ClientFixture.WhenShown<UserPreferencesDialog>(delegate(UserPreferencesDialog dialog)
			{
				autoRefresh = ClientFixture.Find<CheckBox>(dialog).First(c => c.Text == "Auto Refresh Home Page").Checked;
				interval = ClientFixture.Find<NumericUpDown>(dialog)[0].Value;
				dialog.Close();
			});
			TDE.MainMenuBar["Tools"]["Tools.UserPreferences"].PerformClick();

			Assert.True(autoRefresh);
			Assert.Equal(15, interval);
			// The stored password is encrypted; decrypting it shows that the text typed in the
			// dialog was saved.
			Assert.Equal("s3cret", BrariVan.Utility.Encryption.ComponentEncryption.DecryptData(Program.FindTechnician("admin").Password));
		}

		[Fact]
		public void UserPreferencesRefuseDifferentPasswords()
		{
			// Starts as OK, so the assert passes only if the dialog reset it: DialogResult.None
			// means that OK kept the dialog open.
			DialogResult result = DialogResult.OK;
			ClientFixture.WhenShown<UserPreferencesDialog>(delegate(UserPreferencesDialog dialog)
			{
				PasswordPanel panel = ClientFixture.Find<PasswordPanel>(dialog)[0];
				ClientFixture.Named<BrariVanLabeledTextBox>(panel, "passwordTextBox").Text = "first";
				ClientFixture.Named<BrariVanLabeledTextBox>(panel, "passwordConfirmTextBox").Text = "second";
				Click(dialog, "OK");
				result = dialog.DialogResult;
				dialog.Close();
			});
			TDE.MainMenuBar["Tools"]["Tools.UserPreferences"].PerformClick();

			Assert.Equal(DialogResult.None, result);
		}

		[Fact]
		public void SupportCenterIsBehindTheDemoLicenceAndTheSupportWizardStartsFromTheServerFolder()
		{
			// A null menu item and a missing command both show that the support center is
			// unavailable under the licence the tests run with.
			Assert.Null(TDE.MainMenuBar["Tools"]["Tools.SupportCenter"]);
			Assert.False(AdministrationAddIn.Instance.AdministrationModule.Commands.Contains("DisplaySupportCenter"));

			// A unique temporary folder with a Support subfolder serves as the server root.
			string server = Path.Combine(Path.GetTempPath(), "server-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(server, "Support"));
			// Copies an executable from the test output folder under the wizard's name. It writes
			// a log named after itself, and that log shows the wizard ran.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iexplore.exe"), Path.Combine(server, "Support", "SupportWizard.exe"));
			ProductDeploymentValues deployment = TDE.ProductDeploymentValues;
			// Swaps in deployment values that point at the temporary folder while keeping the
			// share directory; the finally block restores the old values.
			TDE.ProductDeploymentValues = new ProductDeploymentValues { ShareDirectory = deployment.ShareDirectory, LegacyServerRoot = new DirectoryInfo(server) };
			try
			{
				AdministrationAddIn.Instance.AdministrationModule.Commands["DisplaySupportWizard"].Execute(null);
				// Waits up to about 10 seconds for the log, because the wizard runs in its own
				// process.
				for (int i = 0; i < 100 && !File.Exists(Path.Combine(server, "Support", "SupportWizard.log")); i++)
					System.Threading.Thread.Sleep(100);

				Assert.True(File.Exists(Path.Combine(server, "Support", "SupportWizard.log")));
				// Expects no recorded message, meaning the command showed no error.
				Assert.Empty(_client.Messages);
			}
			finally
			{
				TDE.ProductDeploymentValues = deployment;
				Directory.Delete(server, true);
			}
		}

		#endregion

		#region Rules

		[Fact]
		public void HelpSearchOfABlankPhraseSendsNothing()
		{
			try
			{
				AdministrationAddIn.Instance.ShowApplicationHelpWindow();
				// A phrase of spaces only. The results browser must never navigate, so its
				// LocationURL stays empty, and the help tab stays selected.
				ClientFixture.Find<BrariVanLabeledTextBox>(HelpWindow)[0].Text = "   ";
				Click(HelpWindow, "Search");

				Assert.Equal(ApplicationHelpWindow.HelpTabIndex, ClientFixture.Find<BrariVanTabControl>(HelpWindow)[0].SelectedTabPageIndex);
				Assert.Equal("", ClientFixture.Find<AxWebBrowser>(HelpWindow)[1].LocationURL);
			}
			finally
			{
				CloseHelp();
			}
		}

		[Fact]
		public void SupportWizardWithoutTheServerFolderShowsTheError()
		{
			ProductDeploymentValues deployment = TDE.ProductDeploymentValues;
			// A folder under the temporary path that the test never creates, so the command's
			// error message must name it.
			TDE.ProductDeploymentValues = new ProductDeploymentValues { ShareDirectory = deployment.ShareDirectory, LegacyServerRoot = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "no-server-here")) };
			try
			{
				AdministrationAddIn.Instance.AdministrationModule.Commands["DisplaySupportWizard"].Execute(null);

				Assert.Contains(_client.Messages, m => m.Contains("no-server-here"));
			}
			finally
			{
				TDE.ProductDeploymentValues = deployment;
			}
		}

		[Fact]
		public void GettingStartedWebLinkOpensThePageWithTheLanguageCode()
		{
			string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iexplore.log");
			// Deletes the log first, so the wait below sees only a log written by this test.
			File.Delete(log);
			string directory = Environment.CurrentDirectory;
			// As the client runs: in its own folder, where the web browser stand-in is.
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			if (TDE.ActiveExplorer == null)
				Program.ActivateStartupModule();
			TDE.MainMenuBar["Help"]["Help.GettingStarted"].PerformClick();
			GettingStarted gettingStarted = OpenForm<GettingStarted>();
			try
			{
				NavItem(gettingStarted, "Ask a question").Links[0].PerformClick();
				// Polls for the log for up to 100 × 100 ms, because the page opens in another
				// process.
				for (int i = 0; i < 100 && !File.Exists(log); i++)
					System.Threading.Thread.Sleep(100);

				Assert.Equal(HelpServer.Url + "ask.htm?lang=en", File.ReadAllText(log).Trim());
			}
			finally
			{
				// Restores the runner's working directory, which later relative paths in the
				// process depend on.
				Environment.CurrentDirectory = directory;
				gettingStarted.Close();
			}
		}

		private static NavBarItem NavItem(Form form, string caption)
		{
			// First throws when no navigation item has the caption.
			return ClientFixture.Find<NavBarControl>(form)[0].Items.First(i => i.Caption == caption);
		}

		[Fact]
		public void HelpTableOfContentsLinkOpensItsTopicInTheTopicDialog()
		{
			try
			{
				AdministrationAddIn.Instance.ShowApplicationHelpWindow();
				AxWebBrowser help = ClientFixture.Find<AxWebBrowser>(HelpWindow)[0];
				// When the window opens, it shows the table of contents with no topic id in its
				// address.
				Assert.Equal("Contents", Title(help));
				Assert.DoesNotContain("TopicID", help.LocationURL);

				FollowLink(help, 0);

				Assert.Equal("Opening the Administration Console", OpenForm<ApplicationHelpTopicDialog>().Text);
			}
			finally
			{
				CloseHelp();
			}
		}

		[Fact]
		public void HelpSearchWithNoMatchShowsTheNoResultsMessage()
		{
			try
			{
				AxWebBrowser results = Search("xyzzy");
				Assert.Empty(ClientFixture.Find<ListBox>(results)[0].Items);
				// The text box must contain localized label 5002, looked up the way the client
				// does it, so the check holds in any language.
				Assert.Contains(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(5002), ClientFixture.Find<TextBox>(results)[0].Text);
			}
			finally
			{
				CloseHelp();
			}
		}

		[Fact]
		public void ContextHelpUrlAddsTheTopicIdToTheTableOfContentsUrl()
		{
			// The contents URL is the topics Url, then "?Build=" and a build value, ending in the
			// contents help path. Passing -1 returns that URL unchanged; passing 1099 appends
			// "&TopicID=1099".
			Assert.StartsWith(HelpServer.Url + "?Build=", HelpUrlGenerator.TableOfContentsHelpUrl);
			Assert.EndsWith("&helpPath=help/en/contents.htm", HelpUrlGenerator.TableOfContentsHelpUrl);
			Assert.Equal(HelpUrlGenerator.TableOfContentsHelpUrl, HelpUrlGenerator.GetContextSensitiveHelpUrl(-1));
			Assert.Equal(HelpUrlGenerator.TableOfContentsHelpUrl + "&TopicID=1099", HelpUrlGenerator.GetContextSensitiveHelpUrl(1099));
		}

		#endregion
	}
}
