/*
 * Drives Tools › Configuration Wizard through the shared client fixture and checks which pages it
 * walks, what they show and what they save. Each test registers a handler with
 * ClientFixture.WhenShown before the menu click that opens the wizard; the handler reads the
 * visible page's Name and clicks buttons, and the wizard is closed afterwards unless it already
 * closed itself. Results are kept in locals and asserted only after the wizard has returned. Tests
 * that need a live directory start a TestDirectory and point the importer at its Location,
 * disposing it at the end; the others use "localhost:9/dc=example,dc=org".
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
	using BrariVan.Core.DirectoryImporter;
	using Microsoft.Win32;
	using Stubs.Database;
	using Xunit;

	/// <summary>Tools › Configuration Wizard and its pages.</summary>
	[Collection("Client")]
	public class WizardTests
	{
		/// <summary>
		/// Path under HKEY_LOCAL_MACHINE; the user sync test writes InstallationFolder here and
		/// removes the whole subtree afterwards.
		/// </summary>
		private const string UserSyncKey = @"SOFTWARE\BrariVan\UserSync";
		/// <summary>
		/// Resolved from the test binaries' folder four levels up, the same way TestDirectory finds
		/// its script; it becomes the InstallationFolder value.
		/// </summary>
		private static readonly string UserSyncFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/UserSync"));
		private readonly ClientFixture _client;

		/// <summary>
		/// A static constructor runs once, before the class is first used, so every test of this
		/// class shares the one folder; the new Guid keeps separate runs apart.
		/// </summary>
		static WizardTests()
		{
			// The registry the user sync test writes: a temporary one, not the machine's.
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "wizard-registry-" + Guid.NewGuid().ToString("N")));
		}

		/// <summary>
		/// xUnit builds a new instance for each test, so Reopen runs once before every test, on the
		/// fixture shared by the "Client" collection.
		/// </summary>
		public WizardTests(ClientFixture client)
		{
			_client = client;
			_client.Reopen();
		}

		#region Helpers

		/// <summary>The name of the page the wizard shows.</summary>
		private static string Page(Form wizard)
		{
			// First throws when no panel is visible, so a wizard showing no page fails the test
			// here.
			return ClientFixture.Find<Control>(wizard).OfType<IWizardPanel>().First(p => ((Control)p).Visible).Name;
		}

		private static Button Button(Form wizard, string text)
		{
			// Matches the exact caption, such as "Next >" or "< Back", and throws when no such
			// button exists.
			return ClientFixture.Find<Button>(wizard).First(b => b.Text == text);
		}

		/// <summary>Tools › Configuration Wizard; <paramref name="act"/> drives it (it is closed afterwards).</summary>
		private static void InWizard(Action<ConfigurationWizard> act)
		{
			// The handler must be registered before the click below, because the click shows the
			// wizard. The finally closes it even when act throws, but skips a wizard that Finish
			// has already closed.
			ClientFixture.WhenShown<ConfigurationWizard>(delegate(ConfigurationWizard wizard)
			{
				try
				{
					act(wizard);
				}
				finally
				{
					if (wizard.Visible)
						wizard.Close();
				}
			});
			TDE.MainMenuBar["Tools"]["Tools.ConfigurationWizard"].PerformClick();
		}

		/// <summary>Next until the wizard shows <paramref name="page"/>.</summary>
		private static void NextTo(Form wizard, string page)
		{
			// Stops at the page or when Next is disabled; the assertion then reports a walk that
			// ended early on the wrong page.
			while (Page(wizard) != page && Button(wizard, "Next >").Enabled)
				Button(wizard, "Next >").PerformClick();
			Assert.Equal(page, Page(wizard));
		}

		/// <summary>Adds <paramref name="group"/> with the Add button of the selection list <paramref name="list"/>.</summary>
		private static void AddGroup(Form wizard, string list, string group)
		{
			// Registered before the Add click so that the group dialog it opens is answered with
			// the chosen group and OK.
			ClientFixture.WhenShown<DirectoryGroupDialog>(delegate(DirectoryGroupDialog dialog)
			{
				DirectoryImporterTests.PickGroup(dialog, group);
				Button(dialog, "OK").PerformClick();
			});
			// The Add button is found by its name "addButton" inside the named list control,
			// because each list has its own.
			ClientFixture.Named<Button>(ClientFixture.Named<Control>(wizard, list), "addButton").PerformClick();
		}

		private static DirectoryLocation Saved
		{
			// A new manager on each read, so the assertions see what the wizard saved, not a copy
			// held from before.
			get { return new DirectoryImporterConfigurationManager().LocationConfiguration.FirstDirectoryLocation; }
		}

		#endregion

		/// <summary>Next walks the pages in the order of StepsLogic; Finish closes the wizard.</summary>
		[Fact]
		public void WizardWalksItsPagesInStepsLogicOrder()
		{
			DirectoryImporterTests.UseDirectory("localhost:9/dc=example,dc=org");
			List<string> pages = new List<string>();
			DialogResult result = DialogResult.None;
			InWizard(delegate(ConfigurationWizard wizard)
			{
				pages.Add(Page(wizard));
				// Records every page reached by Next until Next is disabled on the last page.
				while (Button(wizard, "Next >").Enabled)
				{
					Button(wizard, "Next >").PerformClick();
					pages.Add(Page(wizard));
				}
				Button(wizard, "< Back").PerformClick();
				pages.Add(Page(wizard));
				Button(wizard, "Next >").PerformClick();
				Button(wizard, "Finish").PerformClick();
				result = wizard.DialogResult;
			});

			// The final entry comes from Back on WizardFinishPanel; Next and Finish then follow.
			Assert.Equal(new[] { "WizardWelcomePanel", "UserSynchConfigurationPanel", "AddImportItemsPanel", "ImportStatsPanel", "SmtpConfigurationPanel",
				"ClickOnceInstallation", "AssetDiscoveryScanCriteriaPanel", "WizardFinishPanel", "AssetDiscoveryScanCriteriaPanel" }, pages);
			Assert.Equal(DialogResult.OK, result);
			// After Finish the administration module holds no wizard panels.
			Assert.Empty(AdministrationAddIn.Instance.AdministrationModule.ConfigurationWizardPanels.Cast<object>());
		}

		/// <summary>With TIUserSync installed, its page runs it (exit code 1) and moves on by itself; without it the page says so and stays.</summary>
		[Fact]
		public void UserSyncPageRunsTIUserSyncAndMovesOn()
		{
			string withSync = null, withoutSync = null;
			// SetValue creates the key; the try/finally removes it even if the first run fails.
			Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + UserSyncKey, "InstallationFolder", UserSyncFolder);
			try
			{
				InWizard(delegate(ConfigurationWizard wizard)
				{
					Button(wizard, "Next >").PerformClick();
					withSync = Page(wizard);
				});
			}
			finally
			{
				// false: no error if the key is already gone.
				Registry.LocalMachine.DeleteSubKeyTree(UserSyncKey, false);
			}
			// Second run with the key removed, so the page cannot find TIUserSync.
			InWizard(delegate(ConfigurationWizard wizard)
			{
				Button(wizard, "Next >").PerformClick();
				withoutSync = Page(wizard);
			});

			Assert.Equal("AddImportItemsPanel", withSync);
			Assert.Equal("UserSynchConfigurationPanel", withoutSync);
			Assert.Contains(_client.Messages, m => m.Contains("Legacy Network Share"));
		}

		/// <summary>Technician and user groups chosen on the page are saved, with default field mappings, on Next.</summary>
		[Fact]
		public void GroupsChosenInTheWizardAreSaved()
		{
			using (TestDirectory directory = new TestDirectory())
			{
				DirectoryImporterTests.UseDirectory(directory.Location);
				DirectoryLocationConfiguration configuration = new DirectoryImporterConfigurationManager().LocationConfiguration;
				// Clearing the user fields and saving means any uid key field asserted below must
				// be one the wizard wrote.
				configuration.FirstDirectoryLocation.UserFields.Clear();
				configuration.Save(true);
				InWizard(delegate(ConfigurationWizard wizard)
				{
					NextTo(wizard, "AddImportItemsPanel");
					AddGroup(wizard, "techSelectionPanel", "Technicians");
					AddGroup(wizard, "userSelectionPanel", "Staff");
					Button(wizard, "Next >").PerformClick();
				});

				// Order follows the AddGroup calls: technicians first, then users.
				Assert.Equal(new[] { "Technicians/Technician", "Staff/User" }, Saved.ImportItems.Select(i => i.Name + "/" + i.ItemType));
				Assert.Contains(Saved.UserFields.Cast<ImportField>(), f => f.IsKeyField && f.ExternalName == "uid");
			}
		}

		/// <summary>The import pages show the texts of their lists and licence charts.</summary>
		[Fact]
		public void ImportPagesShowTheirTexts()
		{
			DirectoryImporterTests.UseDirectory("localhost:9/dc=example,dc=org");
			List<string> texts = new List<string>();
			InWizard(delegate(ConfigurationWizard wizard)
			{
				NextTo(wizard, "AddImportItemsPanel");
				texts.AddRange(ClientFixture.Find<Label>(wizard).Select(l => l.Text));
				NextTo(wizard, "ImportStatsPanel");
				texts.AddRange(ClientFixture.Find<Label>(wizard).Select(l => l.Text));
			});

			Assert.Contains("Select the directory groups of technicians to import.", texts);
			Assert.Contains("Select the directory groups of users to import.", texts);
			Assert.Contains("Named Licenses", texts);
			Assert.Contains("Concurrent Licenses", texts);
			// A label made only of digits would be a raw number shown as text rather than a text.
			Assert.DoesNotContain(texts, t => t.Length > 0 && t.All(char.IsDigit));
		}

		/// <summary>The statistics page runs the first import and shows it in its log.</summary>
		[Fact]
		public void FirstImportRunsOnTheStatisticsPage()
		{
			using (TestDirectory directory = new TestDirectory())
			{
				DirectoryImporterTests.UseDirectory(directory.Location);
				int shown = 0;
				InWizard(delegate(ConfigurationWizard wizard)
				{
					NextTo(wizard, "ImportStatsPanel");
					Control log = ClientFixture.Named<Control>(wizard, "systemLogViewer");
					DataGridView rows = ClientFixture.Find<DataGridView>(log)[0];
					// The import runs while the page shows, so this waits until the log grid has
					// rows.
					DirectoryImporterTests.Until(() => rows.Rows.Count > 0);
					shown = rows.Rows.Count;
				});

				Assert.True(shown > 0);
				// The import's message may be in Details or in messageLocalSubst, so both are
				// joined before searching.
				Assert.Contains(ObjectStore.Current.Select("vSystemLog"), r => (Convert.ToString(r["Details"]) + Convert.ToString(r["messageLocalSubst"])).Contains("import items were read from"));
			}
		}

		/// <summary>"no asset discovery" is the page's decision, and StepsLogic sends it to the finish page.</summary>
		[Fact]
		public void NoAssetDiscoveryLeadsToTheFinishPage()
		{
			DirectoryImporterTests.UseDirectory("localhost:9/dc=example,dc=org");
			string decision = null, next = null;
			InWizard(delegate(ConfigurationWizard wizard)
			{
				NextTo(wizard, "AssetDiscoveryScanCriteriaPanel");
				ClientFixture.Named<RadioButton>(wizard, "noDiscoveryRadioButton").Checked = true;
				// The decision is read before Next, straight from the panel, apart from where
				// StepsLogic sends it.
				decision = ClientFixture.Find<AssetDiscoveryScanCriteriaPanel>(wizard)[0].Decision;
				Button(wizard, "Next >").PerformClick();
				next = Page(wizard);
			});

			Assert.Equal("NoAssetDiscovery", decision);
			Assert.Equal("WizardFinishPanel", next);
		}

		/// <summary>The rule the wizard's walk rests on: a page's decision named in the steps logic jumps to its page; Back returns.</summary>
		[Fact]
		public void DecisionInStepsLogicSkipsToItsPage()
		{
			List<string> pages = new List<string>();
			// Steps logic: page A with decision "skip" goes to C, so B is passed over.
			using (WizardDialog wizard = new WizardDialog { StepsLogicXmlString = "<wizard><page name='A'><decision value='skip' next='C'/></page><page name='B'/><page name='C'/></wizard>" })
			{
				foreach (string name in new[] { "A", "B", "C" })
					wizard.AddWizardPanel(new BrariVanConfigurationPanel { Name = name, Decision = name == "A" ? "skip" : null });
				ClientFixture.WhenShown<WizardDialog>(delegate(WizardDialog shown)
				{
					pages.Add(Page(shown));
					Button(shown, "Next >").PerformClick();
					pages.Add(Page(shown));
					Button(shown, "< Back").PerformClick();
					pages.Add(Page(shown));
					shown.Close();
				});
				wizard.ShowDialog();
			}

			// Next from A skips B to C, and Back from C returns to A, not B.
			Assert.Equal(new[] { "A", "C", "A" }, pages);
		}
	}
}
