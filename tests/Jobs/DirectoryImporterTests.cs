namespace Tests.Jobs
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.TechnicianClient.AddIn.Administration;
	using BrariVan.Core.DirectoryImporter;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;
	using Stubs.Database;
	using Xunit;
	using static Tests.Jobs.ClientFixture;

	/// <summary>The directory importer in the Administration Console, on the directory of stubs/Directory.</summary>
	[Collection("Client")]
	public class DirectoryImporterTests
	{
		private readonly ClientFixture _client;

		public DirectoryImporterTests(ClientFixture client)
		{
			_client = client;
			_client.Reopen();
		}

		#region Helpers

		/// <summary>Lets the client work (threads hand back through Invoke) until <paramref name="done"/>, at most 15 s.</summary>
		internal static void Until(Func<bool> done)
		{
			for (DateTime end = DateTime.Now.AddSeconds(15); !done() && DateTime.Now < end; System.Threading.Thread.Sleep(20))
				System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>Tools › Administration Console opened on <paramref name="panelName"/>; <paramref name="act"/> gets the console and the panel.</summary>
		internal static void InConsole(string panelName, Action<AdministrationConsoleShell, Control> act)
		{
			ClientFixture.WhenShown<AdministrationConsoleShell>(delegate(AdministrationConsoleShell console)
			{
				try
				{
					console.OpenConfigPanel(panelName);
					act(console, (Control)console.ActiveConfigurationPanel);
				}
				finally
				{
					console.Close();
				}
			});
			TDE.MainMenuBar["Tools"]["Tools.AdminConsole"].PerformClick();
		}

		/// <summary>Stores the directory as the importer's LDAP location, read with its administrator login, with the default mappings and no groups.</summary>
		internal static void UseDirectory(string location)
		{
			DirectoryLocationConfiguration configuration = new DirectoryImporterConfigurationManager().LocationConfiguration;
			DirectoryLocation first = configuration.FirstDirectoryLocation;
			first.Location = location;
			first.UserName = TestDirectory.AdminLogin;
			first.DecryptedPassword = "secret";
			first.UseAnonymousAuthentication = false;
			first.DirectoryType = DirectoryType.LDAP;
			first.UserObjectClass = null;
			DirectoryMapping defaults = new DirectoryImporterConfigurationManager().DefaultMappingConfiguration.DirectoryMappings[DirectoryType.LDAP];
			first.UserFields = new ImportFieldCollection(defaults.UserFields);
			first.TechnicianFields = new ImportFieldCollection(defaults.TechnicianFields);
			first.ImportItems.Clear();
			configuration.Save(true);
		}

		/// <summary>In the group dialog: opens ou=Groups in the directory tree and focuses <paramref name="group"/>.</summary>
		internal static void PickGroup(Form dialog, string group)
		{
			TreeList tree = Named<TreeList>(dialog, "dirTreeView");
			Func<TreeListNode, string, TreeListNode> child = (node, text) => node == null ? null : node.Nodes.Cast<TreeListNode>().FirstOrDefault(n => n.GetDisplayText(0) == text);
			Until(() => tree.Nodes.Count > 0 && child(tree.Nodes[0], "Groups") != null);
			TreeListNode groups = child(tree.Nodes[0], "Groups");
			groups.Expanded = true;
			Until(() => child(groups, group) != null);
			tree.FocusedNode = child(groups, group);
		}

		private static Button Button(Control parent, string text)
		{
			return ClientFixture.Find<Button>(parent).First(b => b.Text == text);
		}

		private static DirectoryLocation Saved
		{
			get { return new DirectoryImporterConfigurationManager().LocationConfiguration.FirstDirectoryLocation; }
		}

		private static bool Logged(string text)
		{
			return ObjectStore.Current.Select("vSystemLog").Any(r => (Convert.ToString(r["messageLocalSubst"]) + " " + Convert.ToString(r["Details"])).Contains(text));
		}

		#endregion

		/// <summary>Server and login entered, Test Login, Apply.</summary>
		[Fact]
		public void DirectoryLocationIsTestedAndSaved()
		{
			using (TestDirectory directory = new TestDirectory())
			{
				string location = directory.Location;
				UseDirectory("");
				InConsole("LocationConfigurationPanel", delegate(AdministrationConsoleShell console, Control panel)
				{
					Until(() => Named<Control>(panel, "comboBoxUserClass").Enabled);
					Named<Control>(panel, "textBoxLDAPServer").Text = location;
					Named<CheckBox>(panel, "checkBoxAnonymousAccess").Checked = false;
					Named<Control>(panel, "textBoxUserName").Text = TestDirectory.AdminLogin;
					Named<Control>(panel, "textBoxPassword").Text = "secret";
					Named<Button>(panel, "buttonTestLogin").PerformClick();
					Named<Button>(console, "applyButton").PerformClick();
				});

				Assert.Contains("The directory location was tested successfully.", _client.Messages);
				Assert.Equal(location, Saved.Location);
				Assert.Equal(TestDirectory.AdminLogin, Saved.UserName);
				Assert.Equal("secret", Saved.DecryptedPassword);
				Assert.False(Saved.UseAnonymousAuthentication);
			}
		}

		/// <summary>In the Browse dialog, Find opens the tree down to the entry found and focuses it; with more matches it becomes Find Next.</summary>
		[Fact]
		public void BrowseFindFocusesTheEntryFound()
		{
			using (TestDirectory directory = new TestDirectory())
			{
				UseDirectory(directory.Location);
				string focused = null, label = null, findNext = BrariVan.Core.Localization.Localization.GetDefaultLocalizer().GetLabelLocalized(7228);
				InConsole("LocationConfigurationPanel", delegate(AdministrationConsoleShell console, Control panel)
				{
					ClientFixture.WhenShown<DirectoryBrowser>(delegate(DirectoryBrowser browser)
					{
						TreeList tree = Named<TreeList>(browser, "dirTreeView");
						((BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox)Named<Control>(browser, "findTextBox")).TextBox.Text = "Carol";
						Until(() => Named<Control>(browser, "findButton").Enabled);
						Named<Button>(browser, "findButton").PerformClick();
						Until(() => tree.FocusedNode != null && tree.FocusedNode.GetDisplayText(0) == "carol");
						focused = tree.FocusedNode == null ? null : ((DirectoryAsyncSearchResult)tree.FocusedNode.Tag).Path;
						((BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox)Named<Control>(browser, "findTextBox")).TextBox.Text = "St";
						Until(() => Named<Control>(browser, "findButton").Enabled);
						Named<Button>(browser, "findButton").PerformClick();
						Until(() => Named<Control>(browser, "findButton").Text == findNext);
						label = Named<Control>(browser, "findButton").Text;
						Until(() => tree.FocusedNode != null && tree.FocusedNode.GetDisplayText(0) == "Staff");
						browser.Close();
					});
					Named<Button>(panel, "buttonBrowse").PerformClick();
				});

				Assert.Equal("uid=carol,ou=Sales,ou=People,dc=example,dc=org", focused);
				Assert.Equal(findNext, label);
			}
		}

		/// <summary>Choosing Active Directory replaces the (default) LDAP field mappings by Active Directory's.</summary>
		[Fact]
		public void ChangingTheDirectoryTypeResetsTheMappings()
		{
			UseDirectory("localhost:9/dc=example,dc=org");
			InConsole("LocationConfigurationPanel", delegate(AdministrationConsoleShell console, Control panel)
			{
				Named<RadioButton>(panel, "radioActiveDirectory").Checked = true;
				Named<Button>(console, "applyButton").PerformClick();
			});

			Assert.Equal(DirectoryType.ActiveDirectory, Saved.DirectoryType);
			Assert.Equal("sAMAccountName", Saved.UserFields.Cast<ImportField>().First(f => f.IsKeyField).ExternalName);
			InConsole("LocationConfigurationPanel", delegate(AdministrationConsoleShell console, Control panel)
			{
				Named<RadioButton>(panel, "radioLDAP").Checked = true;
				Named<Control>(panel, "textBoxLDAPServer").Text = "localhost:9/dc=example,dc=org";
				Named<Button>(console, "applyButton").PerformClick();
			});
			Assert.Equal("uid", Saved.UserFields.Cast<ImportField>().First(f => f.IsKeyField).ExternalName);
		}

		/// <summary>Choosing Active Directory over a stored LDAP location does not take the domain controller box's caption as the server.</summary>
		[Fact]
		public void ActiveDirectoryServerIsNotTheBoxCaption()
		{
			UseDirectory("localhost:9/dc=example,dc=org");
			InConsole("LocationConfigurationPanel", delegate(AdministrationConsoleShell console, Control panel)
			{
				Named<RadioButton>(panel, "radioActiveDirectory").Checked = true;
				Named<Button>(console, "applyButton").PerformClick();
			});

			Assert.Equal(DirectoryType.ActiveDirectory, Saved.DirectoryType);
			Assert.NotEqual(BrariVan.Core.Localization.Localization.GetDefaultLocalizer().GetLabelLocalized(6949), Saved.Location);
		}

		/// <summary>What Test Login reports for a wrong password, a closed port and no server.</summary>
		[Fact]
		public void TestLoginTellsWrongPasswordFromAMissingServer()
		{
			using (TestDirectory directory = new TestDirectory())
			{
				Assert.Equal(TestLocationConfigurationResult.MissingDirectoryServer, LDAPReader.TestLocation(new DirectoryLocation(DirectoryType.LDAP, "", null, null)));
				Assert.Equal(TestLocationConfigurationResult.LDAPServerUnavailable, LDAPReader.TestLocation(new DirectoryLocation(DirectoryType.LDAP, "localhost:9/dc=example,dc=org", null, null)));
				Assert.Equal(TestLocationConfigurationResult.InvalidCredentials, LDAPReader.TestLocation(new DirectoryLocation(DirectoryType.LDAP, directory.Location, TestDirectory.AdminLogin, "wrong")));
			}
		}

		/// <summary>The licence landing page offers to order licences; a directory group added to the technician licences (the demo licence offers no licence), saved; the same group again is refused.</summary>
		[Fact]
		public void TechnicianGroupIsAllocatedOnceAndSaved()
		{
			string order = null;
			InConsole("LicenseAllocationLandingPanel", (console, panel) => order = Named<LinkLabel>(panel, "_brariVanLinkLabel1").Text);
			Assert.Equal("Contact us to order more licenses", order);

			using (TestDirectory directory = new TestDirectory())
			{
				UseDirectory(directory.Location);
				string[] licences = null;
				ListView list = null;
				InConsole("TechnicianLicensePanel", delegate(AdministrationConsoleShell console, Control panel)
				{
					list = ClientFixture.Find<ListView>(panel)[0];
					for (int i = 0; i < 2; i++)
					{
						ClientFixture.WhenShown<DirectoryGroupDialog>(delegate(DirectoryGroupDialog dialog)
						{
							PickGroup(dialog, "Technicians");
							licences = ((IList)ClientFixture.Find<ComboBox>(dialog)[0].DataSource).Cast<DictionaryEntry>().Select(e => (string)e.Key).ToArray();
							Button(dialog, "OK").PerformClick();
							if (dialog.Visible)
								dialog.Close();
						});
						Named<Button>(panel, "addButton").PerformClick();
					}
					Named<Button>(console, "applyButton").PerformClick();
				});

				Assert.Equal(new[] { "Do not allocate a license" }, licences);
				Assert.Equal("Do not allocate a license", list.Items[0].SubItems[2].Text);
				Assert.Contains(_client.Messages, m => m.Contains("Technicians"));
				ImportItem saved = Saved.ImportItems.Single();
				Assert.Equal(ItemType.Technician, saved.ItemType);
				Assert.Equal(LicenseAllocationType.None, saved.LicenseAllocation);
			}
		}

		/// <summary>A source attribute changed in the mapping grid, saved and read back.</summary>
		[Fact]
		public void FieldMappingIsSavedAndReloaded()
		{
			UseDirectory("localhost:9/dc=example,dc=org");
			string reloaded = null;
			InConsole("FieldMappingPanel", delegate(AdministrationConsoleShell console, Control panel)
			{
				DevExpress.XtraGrid.Views.Base.ColumnView view = (DevExpress.XtraGrid.Views.Base.ColumnView)ClientFixture.Find<DevExpress.XtraGrid.GridControl>(panel)[0].MainView;
				int title = view.LocateByValue("DisplayName", "Title");
				DataGridView table = ClientFixture.Find<DataGridView>(panel)[0];
				table.CurrentCell = table.Rows[title].Cells[1];
				table.BeginEdit(true);
				ClientFixture.Find<DevExpress.XtraEditors.BaseEdit>(table).Single().EditValue = "description";
				// What the grid does when the editor is left: the value goes to the row.
				view.SetRowCellValue(title, "Source", "description");
				Named<Button>(console, "applyButton").PerformClick();
			});
			InConsole("FieldMappingPanel", delegate(AdministrationConsoleShell console, Control panel)
			{
				IList rows = (IList)ClientFixture.Find<DevExpress.XtraGrid.GridControl>(panel)[0].DataSource;
				reloaded = rows.Cast<FieldMapping>().First(m => m.DisplayName == "Title").Source;
			});

			Assert.Equal("description", reloaded);
			Assert.Equal("description", Saved.UserFields.Cast<ImportField>().First(f => f.FieldName == "Title").ExternalName);
			Assert.Equal("description", Saved.TechnicianFields.Cast<ImportField>().First(f => f.FieldName == "Title").ExternalName);
		}

		/// <summary>Under the demo licence the Manual Import page, chosen in the open console's tree, shows the manual import's description, on every visit.</summary>
		[Fact]
		public void ManualImportPageShowsItsDescription()
		{
			List<string> descriptions = new List<string>();
			ConfigurationPanelTests.InConsole("Directory Importer", delegate(AdministrationConsoleShell console, Control panel)
			{
				TreeList tree = ClientFixture.Find<TreeList>(console)[0];
				foreach (string page in new[] { "Manual Import", "Directory Importer", "Manual Import" }) // chosen in the open console, then again after another
				{
					tree.FocusedNode = FindNode(tree.Nodes, page);
					if (page == "Manual Import")
						descriptions.Add(Named<Control>(console.ActiveConfigurationPanel.UIControl, "descriptionLabel").Text);
				}
			});
			Assert.Equal(new[] { "Import users and technicians from the directory now.", "Import users and technicians from the directory now." }, descriptions);
		}

		/// <summary>
		/// Under the demo licence the panel is the manual import (its interval in minutes); Import Now creates the people of the chosen
		/// groups as users and technicians (technicians without the licence the demo licence lacks), a second run updates them; a login taken by the other kind is skipped.
		/// </summary>
		[Fact]
		public void ImportNowCreatesThePeopleOfTheChosenGroupsThenUpdatesThem()
		{
			using (TestDirectory directory = new TestDirectory())
			{
				UseDirectory(directory.Location);
				DirectoryLocationConfiguration configuration = new DirectoryImporterConfigurationManager().LocationConfiguration;
				string groups = "LDAP://" + directory.Location.Split('/')[0] + "/ou=Groups,dc=example,dc=org";
				configuration.FirstDirectoryLocation.ImportItems.Add(new UserImportItem(new ImportItem(DirectoryObjectClass.Group, "Staff", groups.Replace("/ou=", "/cn=Staff,ou="))));
				configuration.FirstDirectoryLocation.ImportItems.Add(new TechnicianImportItem(new ImportItem(DirectoryObjectClass.Group, "Technicians", groups.Replace("/ou=", "/cn=Technicians,ou=")) { LicenseAllocation = LicenseAllocationType.NamedUser }));
				configuration.Save(true);
				// What the import adds is taken out again afterwards: other tests count the technicians.
				string[] tables = { "User", "Technician", "Department", "Location" };
				int[] last = tables.Select(t => ObjectStore.Current.Select(t).Select(r => r.Id).DefaultIfEmpty().Max()).ToArray();
				bool scheduleShown = true;
				Stubs.Database.Record carol, bob;
				int[] annKinds;
				string unit = null;
				try
				{
					for (int run = 0; run < 2; run++)
					{
						bool completed = false;
						EventHandler<EventArgs> onCompleted = delegate { completed = true; };
						AdministrationAddIn.Instance.AdministrationModule.Events.DirectoryImportComplete += onCompleted;
						InConsole("DirectoryImportSchedulePanel", delegate(AdministrationConsoleShell console, Control panel)
						{
							scheduleShown = Named<Control>(panel, "scheduleGroupBox").Visible;
							unit = Named<Control>(panel, "checkIntervalLabel").Text;
							Named<Button>(panel, "checkNowButton").PerformClick();
							Until(() => completed);
						});
						AdministrationAddIn.Instance.AdministrationModule.Events.DirectoryImportComplete -= onCompleted;
					}
					carol = ObjectStore.Current.Select("User", r => r.GetValue<string>("SelfService.AuthorizationInfo.Internal.UserName") == "carol").Single();
					bob = ObjectStore.Current.Select("Technician", r => r.GetValue<string>("Login") == "bob").Single();
					// ann is in both groups: the users' import came first, so her login is a user's and she is no technician
					annKinds = new[] { ObjectStore.Current.Select("User", r => r.GetValue<string>("SelfService.AuthorizationInfo.Internal.UserName") == "ann").Count,
						ObjectStore.Current.Select("Technician", r => r.GetValue<string>("Login") == "ann").Count };
				}
				finally
				{
					for (int i = 0; i < tables.Length; i++)
						foreach (Stubs.Database.Record added in ObjectStore.Current.Select(tables[i], r => r.Id > last[i]))
							ObjectStore.Current.Delete(tables[i], added.Id);
				}

				Assert.False(scheduleShown);
				Assert.Equal("minutes", unit);
				Assert.True(Logged("3 users and 1 technicians created, 0 updated, 1 skipped; 1 licences were not free"));
				Assert.True(Logged("0 users and 0 technicians created, 4 updated, 1 skipped"));
				Assert.Equal(new[] { 1, 0 }, annKinds);
				Assert.Equal("Carol King", carol["FullName"]);
				Assert.Equal("carol@example.org", carol["Email.Address"]);
				Assert.Equal("Bob Stone", bob["Name"]);
				Assert.False(bob.ContainsKey("LicenseTypeId"));
			}
		}
	}
}
