/*
 * UI tests of the administration add-in's base data: each test opens a base-data panel of the
 * admin console or runs a module command, fills the dialog it opens, and then checks the panel's
 * grid, the add-in's data cache or stored records, and the messages the fixture collected. Every
 * helper that fills a form first registers a handler with ClientFixture.WhenShown and only then
 * clicks or executes what opens the form, so the handler is in place when the form appears.
 * Results are copied into locals inside those handlers and asserted after the opening call
 * returns. The static answer queue is shared by the helpers and by tests that cancel a dialog
 * themselves.
 */
namespace Tests.Jobs
{
	using System;
	using System.Linq;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.AOM.Database;
	using BrariVan.Application.Framework.WinForms;
	using BrariVan.Application.TechnicianClient.AddIn.Administration;
	using BrariVan.Core.BOM.Administration;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;
	using Xunit;
	using static Tests.Jobs.ClientFixture;

	/// <summary>The base data jobs: Tools &gt; Admin Console &gt; Base Data, the grids and their dialogs.</summary>
	[Collection("Client")]
	public class BaseDataTests
	{
		private readonly ClientFixture _client;

		public BaseDataTests(ClientFixture client)
		{
			// The fixture is shared, so each test reopens it before reading anything from it; the
			// answer queue is read only after Reopen.
			_client = client;
			_client.Reopen();
			_answers = _client.Answers;
		}

		#region Helpers

		/// <summary>Opens the console from Tools, clicks the Base Data node titled <paramref name="title"/> and runs <paramref name="act"/> on its panel.</summary>
		private static void InPanel(string title, Action<BaseDataConfigurationPanel> act)
		{
			// The handler runs while the console is shown, so an exception thrown there, including
			// a failed lookup or assertion inside act, is kept and rethrown only after the menu
			// click returns.
			Exception error = null;
			ClientFixture.WhenShown<AdministrationConsoleShell>(delegate(AdministrationConsoleShell console)
			{
				try
				{
					// Find returns every control of that type in the console; the first TreeList
					// is taken as the Base Data tree, and its focused node picks the panel.
					TreeList tree = ClientFixture.Find<TreeList>(console)[0];
					tree.FocusedNode = FindNode(tree.Nodes, title);
					// Several BaseDataConfigurationPanel controls may exist; the visible one is
					// taken as the panel of the focused node, and First throws if none is visible.
					act(ClientFixture.Find<BaseDataConfigurationPanel>(console).First(p => p.Visible));
				}
				catch (Exception e)
				{
					error = e;
				}
				// The console is closed whether or not act failed, so the click that opened it is
				// never left waiting.
				console.Close();
			});
			TDE.MainMenuBar["Tools"]["Tools.AdminConsole"].PerformClick();
			// The console's failure is wrapped as the inner exception, so its own message and
			// stack stay visible.
			if (error != null)
				throw new Exception("in the console", error);
		}

		/// <summary>
		/// Static because the static helpers need it; each test's constructor sets it to the
		/// fixture's Answers queue. An entry queued here is the answer to the next question a
		/// dialog asks, which is how cancelling is told not to save.
		/// </summary>
		private static System.Collections.Generic.Queue<DialogResult> _answers;

		/// <summary>Clicks <paramref name="button"/> of <paramref name="panel"/> and runs <paramref name="fill"/> on the dialog it opens, then its OK.</summary>
		private static void Through<T>(BaseDataConfigurationPanel panel, string button, Action<T> fill) where T : Form
		{
			// The handler is registered before the click, because the click is what shows the
			// dialog.
			OnDialog(fill);
			Named<Button>(panel, button).PerformClick();
		}

		/// <summary>When <typeparamref name="T"/> opens: <paramref name="fill"/>, OK, and Cancel (not saving) if it is still open.</summary>
		private static void OnDialog<T>(Action<T> fill) where T : Form
		{
			ClientFixture.WhenShown<T>(delegate(T dialog)
			{
				// The button bar is looked up before fill runs, so that the finally block can
				// still reach Cancel even when fill throws.
				DialogButtonBar buttons = ClientFixture.Find<DialogButtonBar>(dialog)[0];
				try
				{
					fill(dialog);
					// fill may already have closed the dialog; OK is pressed only if the dialog is
					// still shown.
					if (dialog.Visible)
						buttons.AcceptButton.PerformClick();
				}
				finally
				{
					// A dialog still shown after OK was refused, for example because a name
					// already exists, or fill threw. For instance, the second department "Sales "
					// (with a trailing space) is refused, so the dialog is cancelled here and the
					// grid keeps a single Sales row.
					if (dialog.Visible)
					{
						// No is queued before Cancel so that a question on cancelling gets No and
						// nothing is saved; Clear then drops that answer if no question was asked,
						// so it cannot answer a later prompt.
						_answers.Enqueue(DialogResult.No);
						buttons.CancelButton.PerformClick();
						_answers.Clear();
					}
				}
			});
		}

		/// <summary>The values of column <paramref name="field"/> in the panel's grid.</summary>
		private static string[] Column(Control panel, string field)
		{
			BrariVanGridView view = Grid(panel).ActiveView;
			// Rows are read by index from 0 to DataRowCount - 1 and used as row handles.
			// Convert.ToString turns a null cell into an empty string, so a missing value never
			// throws here.
			return Enumerable.Range(0, view.DataRowCount).Select(r => Convert.ToString(view.GetRowCellValue(r, field))).ToArray();
		}

		/// <summary>Focuses the grid row whose <paramref name="field"/> is <paramref name="value"/>.</summary>
		private static void Focus(Control panel, string field, string value)
		{
			// The row index is found in the same column that Column reads. When no row holds the
			// value, IndexOf gives -1, and that is set as the focused row handle as it stands.
			Grid(panel).ActiveView.FocusedRowHandle = Array.IndexOf(Column(panel, field), value);
		}

		private static BrariVanGrid Grid(Control panel)
		{
			// The first BrariVanGrid found under the control is taken as the panel's or dialog's
			// grid.
			return ClientFixture.Find<BrariVanGrid>(panel)[0];
		}

		/// <summary>Runs <paramref name="act"/> on the outcomes an <see cref="ActionOutcomeDialog"/> shows when it opens.</summary>
		private static void OnOutcomes(Action<string[]> act)
		{
			ClientFixture.WhenShown<ActionOutcomeDialog>(delegate(ActionOutcomeDialog d)
			{
				BrariVanGridView view = Grid(d).ActiveView;
				// Each outcome row becomes "Name: Message", for example "admin: ...", so a test
				// can check both whom an outcome concerns and what it says.
				act(Enumerable.Range(0, view.DataRowCount).Select(r => view.GetRowCellValue(r, "Name") + ": " + view.GetRowCellValue(r, "Message")).ToArray());
				// The outcome dialog is closed after act, so the action that opened it can finish.
				d.Close();
			});
		}

		private static AdministrationModule Module
		{
			// Read on each use, from the add-in instance that is current at that time.
			get { return AdministrationAddIn.Instance.AdministrationModule; }
		}

		/// <summary>Runs <paramref name="command"/> from <paramref name="sender"/> (it opens <typeparamref name="T"/>) with <paramref name="fill"/> then OK.</summary>
		private static void Run<T>(ApplicationCommand command, Action<T> fill, object sender = null) where T : Form
		{
			// The dialog handler is registered before Execute, because Execute opens the dialog;
			// sender is passed to the command unchanged, so it defaults to null.
			OnDialog(fill);
			command.Execute(sender);
		}

		#endregion

		[Fact]
		public void DepartmentsAreAddedEditedAndDeletedAndDuplicatesRefused()
		{
			// The grid's column is copied at each step inside the panel and checked once the
			// console has closed.
			string[] added = null, edited = null, deleted = null;
			InPanel("Departments", delegate(BaseDataConfigurationPanel panel)
			{
				Through<DepartmentDialog>(panel, "addButton", d => Named<Control>(d, "departmentNameTextBox").Text = "Sales");
				// The trailing space must still count as a duplicate: Assert.Single below expects
				// exactly one "Sales" row, and the collected messages must mention an existing
				// department.
				Through<DepartmentDialog>(panel, "addButton", d => Named<Control>(d, "departmentNameTextBox").Text = "Sales ");
				added = Column(panel, "NAME");
				Focus(panel, "NAME", "Sales");
				Through<DepartmentDialog>(panel, "editButton", d => Named<Control>(d, "departmentNameTextBox").Text = "Sales EU");
				edited = Column(panel, "NAME");
				Focus(panel, "NAME", "Sales EU");
				Named<Button>(panel, "deleteButton").PerformClick();
				deleted = Column(panel, "NAME");
			});
			// Assert.Single with a value checks that exactly one element equals it, so an accepted
			// duplicate would fail here.
			Assert.Single(added, "Sales");
			Assert.Contains(_client.Messages, m => m.Contains("department") && m.Contains("exists"));
			Assert.Contains("Sales EU", edited);
			Assert.DoesNotContain("Sales", edited);
			Assert.DoesNotContain("Sales EU", deleted);
		}

		[Fact]
		public void ADepartmentHeadPickedFromTheUserListIsSaved()
		{
			// The user is created through the module command before the panel opens, so it already
			// appears in the head picker.
			Run<UserDialog>(Module.Commands["NewUser"], d => Named<Control>(d, "fullNameTextBox").Text = "Hanna Head");
			string[] heads = null;
			InPanel("Departments", delegate(BaseDataConfigurationPanel panel)
			{
				Through<DepartmentDialog>(panel, "addButton", delegate(DepartmentDialog d)
				{
					Named<Control>(d, "departmentNameTextBox").Text = "Finance";
					ComboBox users = ClientFixture.Find<ComboBox>(Named<Control>(d, "departmentHeadSearchControl"))[0];
					// The picker's items are compared by their string form; IndexOf gives -1 if
					// the user is missing, and then no head is chosen and the assertion below
					// fails.
					users.SelectedIndex = users.Items.Cast<object>().Select(Convert.ToString).ToList().IndexOf("Hanna Head");
				});
				heads = Column(panel, "DEPT_HEAD");
			});
			Assert.Contains("Hanna Head", heads);
		}

		[Fact]
		public void LocationsAreAddedEditedAndDeletedAndDuplicatesRefused()
		{
			string[] added = null, edited = null, deleted = null, multiDeleted = null;
			System.Collections.Generic.List<string> changes = new System.Collections.Generic.List<string>();
			// Each change is recorded as the number of its change type followed by the location's
			// name, so the order of events can be compared with the expected list in a single
			// assertion.
			EventHandler<LocationChangeEventArgs> listener = (o, e) => changes.Add(Convert.ToInt32(e.EditableObjectChangeType) + " " + e.Location.Name);
			Module.Events.LocationChange += listener;
			InPanel("Locations", delegate(BaseDataConfigurationPanel panel)
			{
				Through<LocationDialog>(panel, "addButton", d => Named<Control>(d, "locationTextBox").Text = "Berlin");
				// An exact duplicate; it must be refused with the message that is checked first
				// below and must raise no change event.
				Through<LocationDialog>(panel, "addButton", d => Named<Control>(d, "locationTextBox").Text = "Berlin");
				added = Column(panel, "NAME");
				Focus(panel, "NAME", "Berlin");
				Through<LocationDialog>(panel, "editButton", d => Named<Control>(d, "locationTextBox").Text = "Bonn");
				edited = Column(panel, "NAME");
				// The edited row is still focused after the edit, so no Focus call is needed
				// before this delete.
				Named<Button>(panel, "deleteButton").PerformClick();
				deleted = Column(panel, "NAME");
				// Two rows selected together are deleted together.
				Through<LocationDialog>(panel, "addButton", d => Named<Control>(d, "locationTextBox").Text = "Oslo");
				Through<LocationDialog>(panel, "addButton", d => Named<Control>(d, "locationTextBox").Text = "Rome");
				DataGridView table = ClientFixture.Find<DataGridView>(Grid(panel))[0];
				// Rows are selected in the underlying DataGridView by the indexes that Column
				// returns, which assumes that both list the rows in the same order.
				table.Rows[Array.IndexOf(Column(panel, "NAME"), "Oslo")].Selected = true;
				table.Rows[Array.IndexOf(Column(panel, "NAME"), "Rome")].Selected = true;
				Named<Button>(panel, "deleteButton").PerformClick();
				multiDeleted = Column(panel, "NAME");
			});
			Assert.Single(added, "Berlin");
			// Messages[0] is the duplicate refusal, so this expects it to be the first message of
			// the test.
			Assert.Equal("A location with this name already exists.", _client.Messages[0].Trim());
			Assert.Contains("Bonn", edited);
			Assert.DoesNotContain("Berlin", edited);
			Assert.DoesNotContain("Bonn", deleted);
			Module.Events.LocationChange -= listener;
			Assert.DoesNotContain("Oslo", multiDeleted);
			Assert.DoesNotContain("Rome", multiDeleted);
			// The refused duplicate adds no second New event, and the delete of two selected rows
			// raises one Deleted event per row, Oslo before Rome.
			Assert.Equal(new[] { (int)EditableObjectChangeType.New + " Berlin", (int)EditableObjectChangeType.Update + " Bonn", (int)EditableObjectChangeType.Deleted + " Bonn",
				(int)EditableObjectChangeType.New + " Oslo", (int)EditableObjectChangeType.New + " Rome", (int)EditableObjectChangeType.Deleted + " Oslo", (int)EditableObjectChangeType.Deleted + " Rome" }, changes);
		}

		[Fact]
		public void VendorsAreAddedEditedAndDeleted()
		{
			string[] added = null, edited = null, deleted = null;
			InPanel("Vendors", delegate(BaseDataConfigurationPanel panel)
			{
				Through<VendorDialog>(panel, "addButton", d => Named<Control>(d, "vendorTextBox").Text = "Acme");
				added = Column(panel, "NAME");
				Focus(panel, "NAME", "Acme");
				Through<VendorDialog>(panel, "editButton", d => Named<Control>(d, "vendorTextBox").Text = "Acme Ltd");
				edited = Column(panel, "NAME");
				Named<Button>(panel, "deleteButton").PerformClick();
				deleted = Column(panel, "NAME");
			});
			Assert.Single(added, "Acme");
			Assert.Contains("Acme Ltd", edited);
			Assert.DoesNotContain("Acme", edited);
			Assert.DoesNotContain("Acme Ltd", deleted);
		}

		[Fact]
		public void PoliciesAreEditedAndNewOrDeleteStopAtTheSecurityRoleLicence()
		{
			// These start as true, so the False assertions below show that the buttons were really
			// read and found disabled.
			bool addEnabled = true, deleteEnabled = true;
			string[] names = null, described = null;
			InPanel("Policies", delegate(BaseDataConfigurationPanel panel)
			{
				names = Column(panel, "NAME");
				Focus(panel, "NAME", "Administrator");
				addEnabled = Named<Button>(panel, "addButton").Enabled;
				deleteEnabled = Named<Button>(panel, "deleteButton").Enabled;
				Through<SecurityPolicyDialog>(panel, "editButton", d => Named<Control>(d, "policyDescriptionTextBox").Text = "edited");
				described = Column(panel, "DESCRIPTION");
				// Run inside the panel while adding is not licensed; it produces the single
				// message checked below, which must mention a licence ("licen" matches either
				// spelling).
				Module.Commands["NewPolicy"].Execute(null);
			});
			CreateEntityCommand newRole = (CreateEntityCommand)Module.Commands["NewSecurityRole"];
			newRole.EntityName = "Auditors";
			// The dialog is accepted unchanged; the role is created under the name set on the
			// command.
			Run<SecurityPolicyDialog>(newRole, d => { });
			// Single throws unless exactly one policy is named Auditors, so the role must be
			// stored once and only once.
			Policy stored = DatabaseSessionScope.Run(session => Module.Service.FindPoliciesByName(session, "Auditors")).Cast<Policy>().Single();
			Assert.Equal(stored.Id, ((BrariVan.Core.Security.SecurityRole)newRole.NewEntity).Id);
			Assert.Equal(stored.Id, ((Policy)newRole.NewEntityInfo).Id);
			// Opening the role with its new entity as sender edits that same policy, and the
			// description is read back from storage.
			Run<SecurityPolicyDialog>(Module.Commands["OpenSecurityRole"], d => Named<Control>(d, "policyDescriptionTextBox").Text = "reads reports", newRole.NewEntity);
			Assert.Equal("reads reports", DatabaseSessionScope.Run(session => Module.Service.GetPolicy(session, stored.Id)).Description);
			Assert.Equal("edited", described[Array.IndexOf(names, "Administrator")]);
			Assert.True(TDE.Security.IsAdministrator()); // the edited policy keeps its administrator right
			Assert.False(addEnabled);
			Assert.False(deleteEnabled);
			Assert.Single(_client.Messages);
			Assert.Contains("licen", _client.Messages[0], StringComparison.OrdinalIgnoreCase);
		}

		[Fact]
		public void TechniciansAreAddedEditedAndDeletedAndDuplicateLoginsRefused()
		{
			string[] added = null, edited = null, deleted = null;
			// Starts at -1, so the 0 asserted below shows that the charts were counted.
			int charts = -1;
			InPanel("Technicians", delegate(BaseDataConfigurationPanel panel)
			{
				charts = ClientFixture.Find<LicenseChartControl>(panel).Count(c => c.Visible);
				Through<TechnicianDialog>(panel, "addButton", delegate(TechnicianDialog d)
				{
					Named<Control>(d, "nameLabeledTextBox").Text = "Tina Tech";
					Named<Control>(d, "userNameTextBox").Text = "tina";
				});
				Through<TechnicianDialog>(panel, "addButton", delegate(TechnicianDialog d)
				{
					Named<Control>(d, "nameLabeledTextBox").Text = "Tom Tech";
					// The same login as the first technician; that add must be refused, so only
					// one of the two names appears in the grid.
					Named<Control>(d, "userNameTextBox").Text = "tina";
				});
				added = Column(panel, "NAME");
				Focus(panel, "NAME", "Tina Tech");
				Through<TechnicianDialog>(panel, "editButton", d => Named<Control>(d, "nameLabeledTextBox").Text = "Tina Tech II");
				edited = Column(panel, "NAME");
				Named<Button>(panel, "deleteButton").PerformClick();
				deleted = Column(panel, "NAME");
			});
			Assert.Contains("Tina Tech", added);
			Assert.DoesNotContain("Tom Tech", added);
			Assert.Equal("This login name is already used by another user.", _client.Messages[0].Trim());
			Assert.Contains("Tina Tech II", edited);
			Assert.DoesNotContain("Tina Tech II", deleted);
			Assert.Equal(0, charts); // neither named nor concurrent users are licensed
		}

		[Fact]
		public void ADuplicateTechnicianNameIsRefusedWithAReadableMessage()
		{
			// The name given is that of an existing technician; OnDialog cancels the refused
			// dialog, and the first collected message must be the readable text asserted below.
			InPanel("Technicians", panel => Through<TechnicianDialog>(panel, "addButton", d => Named<Control>(d, "nameLabeledTextBox").Text = "Administrator"));
			Assert.Equal("A technician with this name already exists.", _client.Messages[0].Trim());
		}

		[Fact]
		public void AnEditedTechnicianKeepsItsPassword()
		{
			string stored = null;
			InPanel("Technicians", delegate(BaseDataConfigurationPanel panel)
			{
				Through<TechnicianDialog>(panel, "addButton", delegate(TechnicianDialog d)
				{
					Named<Control>(d, "nameLabeledTextBox").Text = "Paula Pw";
					Named<Control>(d, "userNameTextBox").Text = "paula";
					Named<Control>(d, "passwordTextBox").Text = "pw1";
				});
				Focus(panel, "LOGIN", "paula");
				// An edit saved without touching any field; the stored password must still decrypt
				// to the one entered when the technician was added.
				Through<TechnicianDialog>(panel, "editButton", d => { });
				// Read before the delete below, which removes the technician again.
				stored = BrariVan.Application.TechnicianClient.Program.FindTechnician("paula").Password;
				Named<Button>(panel, "deleteButton").PerformClick();
			});
			Assert.Equal("pw1", BrariVan.Utility.Encryption.ComponentEncryption.DecryptData(stored));
		}

		[Fact]
		public void CancellingTheSignedInTechniciansDialogClosesIt()
		{
			// Starts as true, so the assertion shows that the dialog was seen and found closed
			// after Cancel.
			bool open = true;
			InPanel("Technicians", delegate(BaseDataConfigurationPanel panel)
			{
				// The signed-in technician is taken to be the one whose login is admin.
				Focus(panel, "LOGIN", "admin");
				ClientFixture.WhenShown<TechnicianDialog>(delegate(TechnicianDialog d)
				{
					ClientFixture.Find<DialogButtonBar>(d)[0].CancelButton.PerformClick();
					open = d.Visible;
				});
				Named<Button>(panel, "editButton").PerformClick();
			});
			Assert.False(open);
		}

		[Fact]
		public void TechnicianLicencesChangeInBatchButNeverOnesOwnToNone()
		{
			string[] own = null, other = null;
			int licenceItems = -1;
			InPanel("Technicians", delegate(BaseDataConfigurationPanel panel)
			{
				Through<TechnicianDialog>(panel, "addButton", delegate(TechnicianDialog d)
				{
					Named<Control>(d, "nameLabeledTextBox").Text = "Ned";
					Named<Control>(d, "userNameTextBox").Text = "ned";
				});
				// The last menu item of the grid's context menu is taken as the licensing submenu;
				// its item count is checked to be 1 below.
				ToolStripMenuItem licensing = Grid(panel).ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Last();
				licenceItems = licensing.DropDownItems.Count;
				Focus(panel, "LOGIN", "admin");
				OnOutcomes(o => own = o);
				// Changing the signed-in technician's own licence must give one outcome that names
				// admin; the technician added above then gets one outcome of its own, starting
				// with its name.
				licensing.DropDownItems[0].PerformClick();
				Focus(panel, "LOGIN", "ned");
				OnOutcomes(o => other = o);
				licensing.DropDownItems[0].PerformClick();
				Focus(panel, "LOGIN", "ned");
				Named<Button>(panel, "deleteButton").PerformClick();
			});
			Assert.Equal(1, licenceItems);
			Assert.Single(own);
			Assert.Contains("admin", own[0], StringComparison.OrdinalIgnoreCase);
			Assert.Single(other);
			Assert.StartsWith("Ned", other[0]);
		}

		[Fact]
		public void UsersAreAddedEditedAndDeleted()
		{
			string[] added = null, edited = null, deleted = null;
			InPanel("Users", delegate(BaseDataConfigurationPanel panel)
			{
				Through<UserDialog>(panel, "addButton", d => Named<Control>(d, "fullNameTextBox").Text = "Ursula User");
				added = Column(panel, "FULLNAME");
				Focus(panel, "FULLNAME", "Ursula User");
				Through<UserDialog>(panel, "editButton", d => Named<Control>(d, "fullNameTextBox").Text = "Ursula U");
				edited = Column(panel, "FULLNAME");
				Named<Button>(panel, "deleteButton").PerformClick();
				deleted = Column(panel, "FULLNAME");
			});
			Assert.Single(added, "Ursula User");
			Assert.Contains("Ursula U", edited);
			Assert.DoesNotContain("Ursula User", edited);
			Assert.DoesNotContain("Ursula U", deleted);
		}

		[Fact]
		public void TheUsersGridAndTheUserSearchHaveTheViewsColumnsOnly()
		{
			string[] columns = null;
			int found = -1;
			InPanel("Users", delegate(BaseDataConfigurationPanel panel)
			{
				Through<UserDialog>(panel, "addButton", delegate(UserDialog d)
				{
					Named<Control>(d, "fullNameTextBox").Text = "Sam Secret";
					// The second tab is selected before the login and password boxes are filled.
					ClientFixture.Find<TabControl>(d)[0].SelectedIndex = 1;
					Named<Control>(d, "loginTextBox").Text = "sam";
					Named<Control>(d, "passwordTextBox").Text = "pw2";
				});
				columns = Grid(panel).ActiveView.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Select(c => c.FieldName).ToArray();
				ApplicationCommand search = Module.Commands["SearchUsers"];
				// The search text is the first 12 characters of the password value stored in the
				// user's record; Substring throws if that value is shorter than 12 characters.
				// Finding 0 rows shows that the search does not look in the password.
				search.Data = Stubs.Database.ObjectStore.Current.Select("User").Single(r => r.GetValue<string>("FullName") == "Sam Secret").GetValue<string>("SelfService.AuthorizationInfo.Internal.Password").Substring(0, 12);
				search.Execute(null);
				found = ((System.Data.DataSet)search.Result).Tables[0].Rows.Count;
				Focus(panel, "FULLNAME", "Sam Secret");
				Named<Button>(panel, "deleteButton").PerformClick();
			});
			Assert.Equal(new[] { "LOGIN", "FULLNAME", "EMAIL", "PHONE" }, columns); // the key USERID is loaded, not shown
			Assert.Equal(0, found); // the password is no column of the view
		}

		[Fact]
		public void SelfServiceInclusionIsNotOfferedUnderTheDemoLicence()
		{
			int items = -1;
			// The grid's context menu must have three items, so no self-service inclusion item is
			// added under this licence.
			InPanel("Users", panel => items = Grid(panel).ContextMenuStrip.Items.Count);
			Assert.Equal(3, items);
		}

		[Fact]
		public void NetworksAreAddedAndEditedAndDuplicatesRefused()
		{
			Run<NetworkDialog>(Module.Commands["NewNetwork"], d => Named<Control>(d, "networkTextBox").Text = "LAN");
			// A duplicate; it must be refused with the single collected message asserted below.
			Run<NetworkDialog>(Module.Commands["NewNetwork"], d => Named<Control>(d, "networkTextBox").Text = "LAN");
			OpenNetworkCommand open = (OpenNetworkCommand)Module.Commands["OpenNetwork"];
			// Single throws unless exactly one network is cached, so the refused duplicate must
			// not have been added.
			open.InfoObject = AdministrationAddIn.Instance.DataCache.NetworkInfos.Cast<NetworkInfo>().Single();
			Run<NetworkDialog>(open, d => Named<Control>(d, "networkTextBox").Text = "WAN");

			Assert.Single(_client.Messages);
			Assert.Equal("WAN", open.ModifiedInfoObject.Name);
			Assert.Equal(new[] { "WAN" }, AdministrationAddIn.Instance.DataCache.NetworkInfos.Cast<NetworkInfo>().Select(n => n.Name));
		}

		[Fact]
		public void UserLookupValuesAreAddedAndEditedAndDuplicatesRefused()
		{
			NewUserLookup4Command add = new NewUserLookup4Command(Module);
			Run<UserLookupCommonDialog<UserLookup4>>(add, d => Named<Control>(d, "valueTextBox").Text = "Gold");
			UserLookup4Info gold = (UserLookup4Info)add.NewEntityInfo;
			// A second "Gold", which must be refused with the only collected message.
			Run<UserLookupCommonDialog<UserLookup4>>(new NewUserLookup4Command(Module), d => Named<Control>(d, "valueTextBox").Text = "Gold");
			OpenUserLookup4Command open = new OpenUserLookup4Command(Module) { InfoObject = gold };
			Run<UserLookupCommonDialog<UserLookup4>>(open, d => Named<Control>(d, "valueTextBox").Text = "Silver");

			// The edit is returned as ModifiedInfoObject; the info from the first add keeps its
			// value of "Gold".
			Assert.Equal("Gold", gold.Value);
			Assert.Single(_client.Messages);
			Assert.Equal("Silver", ((UserLookup4Info)open.ModifiedInfoObject).Value);
		}

		[Fact]
		public void SearchFindsADepartmentAndTurnsTheRowIntoIt()
		{
			Run<DepartmentDialog>(Module.Commands["NewDepartment"], d => Named<Control>(d, "departmentNameTextBox").Text = "Research");
			ApplicationCommand search = Module.Commands["SearchDepartments"];
			// A part of a word: "searc" is a substring of "Research", and exactly one row is
			// expected to match.
			search.Data = "searc";
			search.Execute(null);
			System.Data.DataTable found = ((System.Data.DataSet)search.Result).Tables[0];
			ApplicationCommand toInfo = Module.Commands["GetDepartmentFromDataRow"];
			toInfo.Data = found.Rows[0];
			// The command turns the found data row back into a department info, which is read from
			// its Result.
			toInfo.Execute(null);

			Assert.Equal(1, found.Rows.Count);
			Assert.Equal("Research", ((DepartmentInfo)((GetDepartmentFromDataRowCommand)toInfo).Result).Name);
		}

		[Fact]
		public void DepartmentNumbersAreAddedAndOfferedToDepartments()
		{
			string[] numbers = null;
			object offered = null;
			InPanel("Department Numbers", delegate(BaseDataConfigurationPanel panel)
			{
				Through<DepartmentNumberDialog>(panel, "addButton", d => Named<Control>(d, "departmentNoTextBox").Text = "D-100");
				numbers = Column(panel, "VALUE");
			});
			Run<DepartmentDialog>(Module.Commands["NewDepartment"], delegate(DepartmentDialog d)
			{
				BrariVanLabeledComboBox number = Named<BrariVanLabeledComboBox>(d, "departmentNoComboBox");
				// Single throws unless exactly one offered number is D-100, so a missing or
				// doubled entry fails here.
				offered = number.Items.Cast<DepartmentNumberInfo>().Single(n => n.Number == "D-100").Number;
			});
			Assert.Single(numbers, "D-100");
			Assert.Equal("D-100", offered);
		}

		[Fact]
		public void ALocationIsAddedOnTheFlyFromTheDepartmentDialog()
		{
			object selected = null;
			Run<DepartmentDialog>(Module.Commands["NewDepartment"], delegate(DepartmentDialog d)
			{
				Named<Control>(d, "departmentNameTextBox").Text = "Ops";
				ClientFixture.WhenShown<LocationDialog>(delegate(LocationDialog l)
				{
					Named<Control>(l, "locationTextBox").Text = "Tokyo";
					// This handler is registered inside the department dialog and before the "+"
					// click that opens the nested location dialog, then accepts that dialog.
					ClientFixture.Find<DialogButtonBar>(l)[0].AcceptButton.PerformClick();
				});
				// The "+" button is looked up among the buttons of the location combo box; Single
				// throws unless exactly one button has that text.
				ClientFixture.Find<Button>(Named<Control>(d, "locationComboBox")).Single(b => b.Text == "+").PerformClick();
				selected = Named<BrariVanLabeledComboBox>(d, "locationComboBox").SelectedItem;
			});
			Assert.Empty(_client.Messages);
			Assert.Equal("Tokyo", ((LocationInfo)selected).Name);
			Assert.Contains(AdministrationAddIn.Instance.DataCache.LocationInfos.Cast<LocationInfo>(), l => l.Name == "Tokyo");
		}

		[Fact]
		public void ADepartmentNumberAddedOnTheFlyIsStoredAsTyped()
		{
			object selected = null;
			Run<DepartmentDialog>(Module.Commands["NewDepartment"], delegate(DepartmentDialog d)
			{
				Named<Control>(d, "departmentNameTextBox").Text = "Ops3";
				ClientFixture.WhenShown<DepartmentNumberDialog>(delegate(DepartmentNumberDialog n)
				{
					// The value is appended to whatever text the box already holds, and the number
					// is expected back exactly as D-300.
					Named<Control>(n, "departmentNoTextBox").Text += "D-300";
					ClientFixture.Find<DialogButtonBar>(n)[0].AcceptButton.PerformClick();
				});
				ClientFixture.Find<Button>(Named<Control>(d, "departmentNoComboBox")).Single(b => b.Text == "+").PerformClick();
				selected = Named<BrariVanLabeledComboBox>(d, "departmentNoComboBox").SelectedItem;
			});
			Assert.Equal("D-300", ((DepartmentNumberInfo)selected).Number);
		}

		[Fact]
		public void ADepartmentHeadAddedOnTheFlyIsChosenAndTheDepartmentSaved()
		{
			Run<LocationDialog>(Module.Commands["NewLocation"], d => Named<Control>(d, "locationTextBox").Text = "Zug");
			Run<LocationDialog>(Module.Commands["NewLocation"], d => Named<Control>(d, "locationTextBox").Text = "Aarau");
			// Two locations and two numbers are created first, so index 1 exists in both combo
			// boxes below.
			Run<DepartmentNumberDialog>(Module.Commands["NewDepartmentNumber"], d => Named<Control>(d, "departmentNoTextBox").Text = "N-9");
			Run<DepartmentNumberDialog>(Module.Commands["NewDepartmentNumber"], d => Named<Control>(d, "departmentNoTextBox").Text = "N-1");
			object[] before = null, after = null;
			string head = null;
			Run<DepartmentDialog>(Module.Commands["NewDepartment"], delegate(DepartmentDialog d)
			{
				Named<Control>(d, "departmentNameTextBox").Text = "Heads";
				BrariVanLabeledComboBox location = Named<BrariVanLabeledComboBox>(d, "locationComboBox");
				location.SelectedIndex = 1;
				BrariVanLabeledComboBox number = Named<BrariVanLabeledComboBox>(d, "departmentNoComboBox");
				number.SelectedIndex = 1;
				before = new[] { location.SelectedItem, number.SelectedItem };
				ClientFixture.WhenShown<UserDialog>(delegate(UserDialog u)
				{
					Named<Control>(u, "fullNameTextBox").Text = "Eve Adams";
					ClientFixture.Find<DialogButtonBar>(u)[0].AcceptButton.PerformClick();
				});
				Control heads = Named<Control>(d, "departmentHeadSearchControl");
				ClientFixture.Find<Button>(heads).Single(b => b.Text == "+").PerformClick();
				after = new[] { location.SelectedItem, number.SelectedItem };
				head = ClientFixture.Find<ComboBox>(heads)[0].Text;
			});
			// The location and number chosen before the nested user dialog opened must still be
			// selected after it closes.
			Assert.Equal(before, after); // the nested user dialog leaves the other boxes alone
			Assert.Contains("Eve Adams", head);
			Assert.Contains(AdministrationAddIn.Instance.DataCache.DepartmentInfos.Cast<DepartmentInfo>(), i => i.Name == "Heads");
		}

		[Fact]
		public void TheDeleteKeyDeletesNoPolicyWithoutTheSecurityRoleLicence()
		{
			string[] after = null;
			InPanel("Policies", delegate(BaseDataConfigurationPanel panel)
			{
				Focus(panel, "NAME", Column(panel, "NAME")[0]);
				// OnKeyDown is protected on Control, so reflection is used to send a Delete key to
				// the grid as if it were pressed.
				typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(Grid(panel), new object[] { new KeyEventArgs(Keys.Delete) });
				after = Column(panel, "NAME");
			});
			// the grid's delete command is not enabled without the licence: nothing is asked or deleted
			Assert.Equal(2, after.Length);
			Assert.Empty(_client.Messages);
		}

		[Fact]
		public void ChoosingADepartmentFillsItsNumberInTheUserDialog()
		{
			Run<DepartmentNumberDialog>(Module.Commands["NewDepartmentNumber"], d => Named<Control>(d, "departmentNoTextBox").Text = "D-200");
			Run<DepartmentDialog>(Module.Commands["NewDepartment"], delegate(DepartmentDialog d)
			{
				Named<Control>(d, "departmentNameTextBox").Text = "Ops2";
				BrariVanLabeledComboBox number = Named<BrariVanLabeledComboBox>(d, "departmentNoComboBox");
				// Single throws unless exactly one offered number is D-200.
				number.SelectedItem = number.Items.Cast<DepartmentNumberInfo>().Single(n => n.Number == "D-200");
			});
			object filled = null;
			Run<UserDialog>(Module.Commands["NewUser"], delegate(UserDialog d)
			{
				Named<Control>(d, "fullNameTextBox").Text = "Olga Ops";
				BrariVanLabeledComboBox department = Named<BrariVanLabeledComboBox>(d, "departmentComboBox");
				department.SelectedItem = department.Items.Cast<DepartmentInfo>().Single(i => i.Name == "Ops2");
				// Read before the cancel below; the No queued next answers a question on
				// cancelling, so the user is not saved.
				filled = Named<BrariVanLabeledComboBox>(d, "departmentNumberComboBox").SelectedItem;
				_answers.Enqueue(DialogResult.No);
				ClientFixture.Find<DialogButtonBar>(d)[0].CancelButton.PerformClick();
			});
			Assert.Equal("D-200", AdministrationAddIn.Instance.DataCache.DepartmentInfos.Cast<DepartmentInfo>().Single(i => i.Name == "Ops2").Number);
			Assert.Equal("D-200", ((DepartmentNumberInfo)filled).Number);
		}

		[Fact]
		public void ASecondUserWithTheSameLoginIsRefused()
		{
			for (int i = 0; i < 2; i++)
				Run<UserDialog>(Module.Commands["NewUser"], delegate(UserDialog d)
				{
					// The for loop has a single i shared by both handlers, so the names are "Lena
					// 0" and "Lena 1" only because each dialog is shown and filled before Run
					// returns and the loop goes on.
					Named<Control>(d, "fullNameTextBox").Text = "Lena " + i;
					ClientFixture.Find<TabControl>(d)[0].SelectedIndex = 1;
					Named<Control>(d, "loginTextBox").Text = "lena";
				});
			Assert.Contains(_client.Messages, m => m.StartsWith("This login name is already used by another user."));
		}

		[Fact]
		public void ANewUserDialogChoosesNoDepartmentAfterAnEarlierOne()
		{
			Run<DepartmentDialog>(Module.Commands["NewDepartment"], d => Named<Control>(d, "departmentNameTextBox").Text = "Preset");
			object[] chosen = new object[2];
			for (int i = 0; i < 2; i++)
				Run<UserDialog>(Module.Commands["NewUser"], delegate(UserDialog d)
				{
					// chosen[i] relies on the same timing: if the handler ran after the loop had
					// finished, i would be 2 and the index would be out of range.
					chosen[i] = Named<BrariVanLabeledComboBox>(d, "departmentComboBox").SelectedItem;
					_answers.Enqueue(DialogResult.No);
					ClientFixture.Find<DialogButtonBar>(d)[0].CancelButton.PerformClick();
				});
			// Both dialogs must open with no department selected, even though a department exists.
			Assert.Equal(new object[2], chosen);
		}

		[Fact]
		public void TheSearchToolStripShowsTheDepartmentsFound()
		{
			Run<DepartmentDialog>(Module.Commands["NewDepartment"], d => Named<Control>(d, "departmentNameTextBox").Text = "Findme");
			// The search panel is disposed after the click, but the search dialog it opened stays
			// open and is found among the open forms.
			using (BrariVanSearchToolStripPanel panel = new BrariVanSearchToolStripPanel("DepartmentSearch"))
			{
				panel.ToolStrip.Items.OfType<ToolStripTextBox>().Single().Text = "Findme";
				panel.ToolStrip.Items.OfType<ToolStripButton>().Single().PerformClick();
			}
			// Single throws unless exactly one search dialog is open; it is closed before the
			// assertion, so a failing count does not leave it open.
			ModuleSearchDialog found = System.Windows.Forms.Application.OpenForms.OfType<ModuleSearchDialog>().Single();
			int rows = Grid(found).ActiveView.DataRowCount;
			found.Close();
			Assert.Equal(1, rows);
		}
	}
}
