/*
 * Tests that drive the admin console's configuration panels and logs in the live client. InConsole
 * opens the console from the Tools menu and focuses a tree node, and the tests reach the panel's
 * private controls through Field. The results are read back from the saved configuration sections,
 * the configuration manager or the stub object store. SmtpSink is a loopback SMTP listener on a
 * free port that records each message body. UseSmtp points the saved SMTP settings at it, or at a
 * port with no listener. Several tests restore or remove what they changed, because the "Client"
 * collection shares one client between test classes.
 */
namespace Tests.Jobs
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Net.Sockets;
	using System.Reflection;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.TechnicianClient.AddIn.Administration;
	using BrariVan.Business.Administration;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.BOM.SystemLog;
	using BrariVan.Core.Configuration;
	using BrariVan.Core.DataAccess;
	using BrariVan.Core.Localization;
	using BrariVan.Core.ServiceManagement;
	using BrariVan.Core.SystemNotification;
	using BrariVan.Core.SystemLog;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;
	using Stubs.Database;
	using Xunit;
	using static Tests.Jobs.ClientFixture;

	/// <summary>The console's configuration panels and logs: Tools &gt; Admin Console &gt; the panel.</summary>
	[Collection("Client")]
	public class ConfigurationPanelTests
	{
		private readonly ClientFixture _client;

		public ConfigurationPanelTests(ClientFixture client)
		{
			_client = client;
			_client.Reopen();
		}

		#region Helpers

		/// <summary>Opens the console from Tools, clicks the node titled <paramref name="title"/> and runs <paramref name="act"/> on its panel; then closes the console unless <paramref name="act"/> did.</summary>
		internal static void InConsole(string title, Action<AdministrationConsoleShell, Control> act)
		{
			Exception error = null;
			ClientFixture.WhenShown<AdministrationConsoleShell>(delegate(AdministrationConsoleShell console)
			{
				try
				{
					TreeList tree = ClientFixture.Find<TreeList>(console)[0];
					tree.FocusedNode = FindNode(tree.Nodes, title);
					// The console's active configuration panel is the one for the focused node.
					// Its UIControl is passed to act.
					act(console, console.ActiveConfigurationPanel.UIControl);
				}
				catch (Exception e)
				{
					error = e;
				}
				// act may already have closed the console with OK or Cancel, so Close is called
				// only when the console is still shown.
				if (console.Visible)
					console.Close();
				// If the console is still visible after Close, this is reported as an error, and
				// the form is disposed so it is gone before the next test.
				if (console.Visible)
				{
					// An exception already caught inside act takes precedence over the stay-open
					// error.
					error = error ?? new InvalidOperationException("The console stayed open.");
					console.Dispose();
				}
			});
			TDE.MainMenuBar["Tools"]["Tools.AdminConsole"].PerformClick();
			if (error != null)
				throw new Exception("in the console", error);
		}

		/// <summary>The private field <paramref name="name"/> of <paramref name="owner"/>.</summary>
		internal static T Field<T>(object owner, string name)
		{
			// GetField does not return private fields declared on base types, so the loop walks up
			// the type chain until a type declares the name.
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			// The loop has reached the top of the hierarchy without finding the field.
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>Clicks the console's button <paramref name="name"/> (okButton, applyButton, cancelButton).</summary>
		internal static void Click(AdministrationConsoleShell console, string name)
		{
			Field<Button>(console, name).PerformClick();
		}

		/// <summary>A local SMTP server that takes the messages sent to it.</summary>
		internal sealed class SmtpSink : IDisposable
		{
			/// <summary>
			/// Port 0 lets the operating system pick a free loopback port. Port reads it once Start
			/// has bound the listener.
			/// </summary>
			private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
			public readonly List<string> Messages = new List<string>();

			public SmtpSink()
			{
				_listener.Start();
				// A background thread does not keep the test process alive after the tests end.
				new Thread(Serve) { IsBackground = true }.Start();
			}

			public int Port
			{
				get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
			}

			private void Serve()
			{
				try
				{
					while (true)
					{
						// Clients are served one after another. Each connection gets a greeting
						// and a read loop until it sends QUIT or closes.
						using (TcpClient client = _listener.AcceptTcpClient())
						using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
						using (StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
						{
							writer.WriteLine("220 sink");
							string line;
							while ((line = reader.ReadLine()) != null)
							{
								// The first four characters are upper-cased, so "data" and "DATA"
								// match. For example, "mail from:<…>" becomes "MAIL" and gets "250
								// ok", and shorter lines are compared as they are.
								string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line;
								if (verb == "DATA")
								{
									writer.WriteLine("354 go on");
									StringBuilder data = new StringBuilder();
									// The body is read up to the line holding only a dot, and its
									// lines are joined with newlines into one recorded message.
									while ((line = reader.ReadLine()) != null && line != ".")
										data.AppendLine(line);
									// The list is filled on the server thread and read by the test
									// thread.
									lock (Messages)
										Messages.Add(data.ToString());
									writer.WriteLine("250 taken");
								}
								else if (verb == "QUIT")
								{
									writer.WriteLine("221 bye");
									break;
								}
								else
									writer.WriteLine("250 ok");
							}
						}
					}
				}
				catch (Exception)
				{
					// the listener was stopped
				}
			}

			public void Dispose()
			{
				_listener.Stop();
			}
		}

		internal static void UseSmtp(string host, int port)
		{
			// The saved SMTP settings are written directly, without the panel, before a test opens
			// the console.
			SmtpConfiguration smtp = Administration.ConfigurationManager.SmtpConfiguration;
			smtp.HostName = host;
			smtp.PortNumber = port;
			smtp.SaveChanges();
		}

		#endregion

		[Fact]
		public void DefaultLanguageIsSavedAndAsksForARestart()
		{
			LanguageDetail chosen = null;
			InConsole("Default Language", delegate(AdministrationConsoleShell console, Control panel)
			{
				ComboBox languages = Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox>(panel, "_languageComboBox").ComboBox;
				// The first language that differs from the current system language is chosen, so
				// OK saves a real change.
				chosen = languages.Items.Cast<LanguageDetail>().First(l => l.CultureName != new SystemLanguageConfiguration().SystemLanguage.CultureName);
				languages.SelectedItem = chosen;
				Click(console, "okButton");
			});

			SystemLanguageConfiguration system = new SystemLanguageConfiguration();
			// The saved culture is read before the default is restored, so the assertion still
			// sees what the panel saved.
			string saved = system.SystemLanguage.CultureName;
			system.SystemLanguage = BrariVan.Core.Localization.Localization.DefaultLanguage; // the other tests expect English
			system.SaveChanges();
			Assert.Equal(chosen.CultureName, saved);
			Assert.Contains(_client.Messages, m => m.Contains("restart"));
		}

		[Fact]
		public void CheckForUpdatesComputesTheNextRun()
		{
			InConsole("Check for Updates", delegate(AdministrationConsoleShell console, Control panel)
			{
				Field<CheckBox>(panel, "enabledCheckBox").Checked = true;
				Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown>(panel, "_daysBrariVanNumericUpDown").Value = 3;
				Click(console, "okButton");
			});

			CheckUpdatesConfiguration updates = Administration.ConfigurationManager.GetCheckUpdatesConfiguration(TDE.Credentials);
			Assert.True(updates.EnableUpdate);
			Assert.Equal(3, updates.Interval);
			// NextRun is a day count that is added to a fixed base day. The result must lie
			// between three days from now minus five minutes and plus one minute.
			DateTime nextRun = new DateTime(1899, 12, 30).AddDays(updates.NextRun);
			Assert.InRange(nextRun, DateTime.Now.AddDays(3).AddMinutes(-5), DateTime.Now.AddDays(3).AddMinutes(1));

			// Changing only the work-order check box keeps the stored next run.
			InConsole("Check for Updates", delegate(AdministrationConsoleShell console, Control panel)
			{
				CheckBox workOrder = Field<CheckBox>(panel, "_workOrderCreationBrariVanCheckBox");
				// Only the work-order box is toggled. The stored NextRun must then equal the value
				// saved by the first session.
				workOrder.Checked = !workOrder.Checked;
				Click(console, "okButton");
			});
			Assert.Equal(updates.NextRun, Administration.ConfigurationManager.GetCheckUpdatesConfiguration(TDE.Credentials).NextRun);
		}

		[Fact]
		public void CheckForUpdatesEnabledAloneGetsANextRun()
		{
			InConsole("Check for Updates", delegate(AdministrationConsoleShell console, Control panel)
			{
				System.Windows.Forms.Application.DoEvents();
				Field<CheckBox>(panel, "enabledCheckBox").Checked = true;
				// The inner TextBox of the numeric control is set to "1" and then "14", as a user
				// typing the number would do.
				TextBox days = ClientFixture.Find<TextBox>(Field<Control>(panel, "_daysBrariVanNumericUpDown"))[0];
				days.Text = "1"; // typed key by key
				days.Text = "14";
				Click(console, "okButton");
			});

			CheckUpdatesConfiguration updates = Administration.ConfigurationManager.GetCheckUpdatesConfiguration(TDE.Credentials);
			Assert.Equal(14, updates.Interval);
			DateTime nextRun = new DateTime(1899, 12, 30).AddDays(updates.NextRun);
			// The allowed range follows the saved interval, so with 14 it is fourteen days ahead.
			Assert.InRange(nextRun, DateTime.Now.AddDays(updates.Interval).AddMinutes(-5), DateTime.Now.AddDays(updates.Interval).AddMinutes(1));
		}

		[Fact]
		public void SmtpSettingsAreSavedAndTheTestMessageReachesTheServer()
		{
			using (SmtpSink sink = new SmtpSink())
			{
				InConsole("Outgoing E-mail (SMTP)", delegate(AdministrationConsoleShell console, Control panel)
				{
					Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox>(panel, "hostnameTextBox").Text = "localhost";
					Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox>(panel, "portNumberTextBox").Text = sink.Port.ToString();
					((ContainerControl)panel).ValidateChildren();
					ClientFixture.WhenShown<ToAddressDialog>(delegate(ToAddressDialog dialog)
					{
						Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox>(dialog, "toTextBox").Text = "helpdesk@example.org";
						// Setting DialogResult closes the address dialog with OK.
						dialog.DialogResult = DialogResult.OK;
					});
					Field<Button>(panel, "sendTestEmailButton").PerformClick(); // Yes: save first
				});

				Assert.Equal("localhost", Administration.ConfigurationManager.SmtpConfiguration.HostName);
				// The port saved through the SMTP panel must also be seen through the Pop3 e-mail
				// configuration's SmtpPort.
				Assert.Equal(sink.Port, Administration.ConfigurationManager.Pop3EmailConfiguration.SmtpPort);
				// Single requires exactly one message at the sink, and that message must carry the
				// entered recipient header.
				Assert.Contains("To: helpdesk@example.org", sink.Messages.Single());
				Assert.Contains(_client.Messages, m => m.Contains("sent successfully"));
			}
		}

		[Fact]
		public void SmtpPasswordsThatDifferLetTheUserOnToTheConfirmationButRefuseApply()
		{
			bool movedOn = false;
			InConsole("Outgoing E-mail (SMTP)", delegate(AdministrationConsoleShell console, Control panel)
			{
				Field<CheckBox>(panel, "authenticateCheckBox").Checked = true;
				BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox password = Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox>(panel, "passwordTextBox");
				BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox confirmation = Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox>(panel, "confirmPasswordTextBox");
				// The password is typed and focus is then moved to the empty confirmation box.
				// movedOn records whether focus got there despite the mismatch.
				password.Control.Focus();
				password.Text = "first";
				confirmation.Control.Focus();
				movedOn = confirmation.ContainsFocus;
				Field<Button>(console, "applyButton").Focus();
				// Apply with mismatched passwords must leave the saved password unchanged.
				Click(console, "applyButton");
				// The queued No answers the question raised when InConsole closes the console
				// afterwards.
				_client.Answers.Enqueue(DialogResult.No);
			});

			Assert.True(movedOn);
			Assert.NotEqual("first", Administration.ConfigurationManager.SmtpConfiguration.Password);
		}

		[Fact]
		public void ClosingTheConsoleFromAnSmtpPasswordBoxRaisesNoError()
		{
			Exception error = null;
			// Exceptions from UI event handlers go to Application.ThreadException, so any error
			// raised while the console closes is recorded here.
			ThreadExceptionEventHandler handler = (sender, e) => error = e.Exception;
			Application.ThreadException += handler;
			try
			{
				InConsole("Outgoing E-mail (SMTP)", delegate(AdministrationConsoleShell console, Control panel)
				{
					Field<CheckBox>(panel, "authenticateCheckBox").Checked = true;
					Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox>(panel, "passwordTextBox").Control.Focus();
					_client.Answers.Enqueue(DialogResult.No);
					// The console is closed while the password box holds focus. The queued No
					// declines the save question.
					console.Close();
				});
			}
			finally
			{
				Application.ThreadException -= handler;
			}
			Assert.Null(error);
		}

		[Fact]
		public void ATestMessageToAServerThatIsNotThereReportsTheError()
		{
			// Binding to port 0 and then stopping leaves a loopback port that was just free and
			// now has no listener.
			TcpListener unused = new TcpListener(IPAddress.Loopback, 0);
			unused.Start();
			int port = ((IPEndPoint)unused.LocalEndpoint).Port;
			unused.Stop();
			UseSmtp("localhost", port);

			InConsole("Outgoing E-mail (SMTP)", delegate(AdministrationConsoleShell console, Control panel)
			{
				ClientFixture.WhenShown<ToAddressDialog>(delegate(ToAddressDialog dialog)
				{
					Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox>(dialog, "toTextBox").Text = "helpdesk@example.org";
					dialog.DialogResult = DialogResult.OK;
				});
				Field<Button>(panel, "sendTestEmailButton").PerformClick();
			});

			// The test mail must fail: some message is shown, and none of them reports success.
			Assert.DoesNotContain(_client.Messages, m => m.Contains("sent successfully"));
			Assert.NotEmpty(_client.Messages);
		}

		[Fact]
		public void EmailNotificationsAreSwitchedOffAndTheTemplateOpens()
		{
			bool templateOpened = false;
			InConsole("E-mail Notifications", delegate(AdministrationConsoleShell console, Control panel)
			{
				ListView templates = Field<ListView>(panel, "_templateListView");
				// The first template is selected so that the edit button opens its dialog.
				templates.Items[0].Selected = true;
				ClientFixture.WhenShown<NotificationTemplateDialog>(delegate(NotificationTemplateDialog dialog)
				{
					templateOpened = true;
					dialog.Close();
				});
				Field<Button>(panel, "_editButton").PerformClick();
				Field<CheckBox>(panel, "_enabledCheckBox").Checked = false;
				Click(console, "okButton");
			});

			Assert.True(templateOpened);
			// The Enabled parameter is stored as the text "False".
			Assert.Equal("False", ConfigurationSection.Load("EmailNotifications").GetStringParameterValue("Enabled", true));
		}

		[Fact]
		public void OperatingHoursKeepANewHolidayAndRefuseTheSameDateTwice()
		{
			DateTime day = new DateTime(2027, 7, 14);
			int listed = 0;
			InConsole("Operating Hours", delegate(AdministrationConsoleShell console, Control panel)
			{
				// The same date is added twice. The second add must be refused with a message
				// containing "already", and the list keeps one row.
				for (int i = 0; i < 2; i++)
				{
					ClientFixture.WhenShown<ConfigureNonWorkingDayDialog>(delegate(ConfigureNonWorkingDayDialog dialog)
					{
						Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker>(dialog, "_dateBrariVanLabeledDateTimePicker").DateTime = day;
						Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox>(dialog, "_descriptionBrariVanLabeledTextBox").Text = "Closed";
						Field<Button>(dialog, "_okBrariVanButton").PerformClick();
					});
					Field<Button>(panel, "_addBrariVanButton").PerformClick();
				}
				listed = Field<ListView>(panel, "_additionalNonWorkDaysBrariVanListView").Items.Count;
				Click(console, "okButton");
			});

			Assert.Equal(1, listed);
			Assert.Single(_client.Messages, m => m.Contains("already"));
			using (OperatingScheduleConfiguration hours = Administration.ConfigurationManager.GetOperatingScheduleConfiguration(TDE.Credentials))
			{
				Assert.Contains(hours.OperatingSchedule.ScheduledHolidays.Cast<ScheduledHoliday>(), h => h.HolidayDate.Date == day && h.Description == "Closed");
				// Adding a holiday must leave the stored start time at "0800".
				Assert.Equal("0800", hours.OperatingSchedule.StartTime);
			}
		}

		[Fact]
		public void OperatingHoursKeepAnEditedHoliday()
		{
			DateTime day = new DateTime(2027, 8, 2), moved = new DateTime(2027, 8, 3);
			// The first console session adds the day and the second one edits it to the next day.
			// Each pass writes its button name as the description, so the saved holiday shows
			// which pass wrote it.
			foreach (string button in new[] { "_addBrariVanButton", "_editBrariVanButton" })
			{
				InConsole("Operating Hours", delegate(AdministrationConsoleShell console, Control panel)
				{
					ListView list = Field<ListView>(panel, "_additionalNonWorkDaysBrariVanListView");
					foreach (ListViewItem item in list.Items)
						item.Selected = item.Text == day.ToShortDateString();
					ClientFixture.WhenShown<ConfigureNonWorkingDayDialog>(delegate(ConfigureNonWorkingDayDialog dialog)
					{
						Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker>(dialog, "_dateBrariVanLabeledDateTimePicker").DateTime = button == "_addBrariVanButton" ? day : moved;
						Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox>(dialog, "_descriptionBrariVanLabeledTextBox").Text = button;
						Field<Button>(dialog, "_okBrariVanButton").PerformClick();
					});
					Field<Button>(panel, button).PerformClick();
					Click(console, "okButton");
				});
			}

			using (OperatingScheduleConfiguration hours = Administration.ConfigurationManager.GetOperatingScheduleConfiguration(TDE.Credentials))
				Assert.Contains(hours.OperatingSchedule.ScheduledHolidays.Cast<ScheduledHoliday>(), h => h.HolidayDate.Date == moved && h.Description == "_editBrariVanButton");
		}

		[Fact]
		public void OperatingHoursEditShowsTheHolidaysDate()
		{
			DateTime day = new DateTime(2027, 9, 6);
			DateTime shown = DateTime.MinValue;
			InConsole("Operating Hours", delegate(AdministrationConsoleShell console, Control panel)
			{
				ClientFixture.WhenShown<ConfigureNonWorkingDayDialog>(delegate(ConfigureNonWorkingDayDialog dialog)
				{
					Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker>(dialog, "_dateBrariVanLabeledDateTimePicker").DateTime = day;
					Field<Button>(dialog, "_okBrariVanButton").PerformClick();
				});
				Field<Button>(panel, "_addBrariVanButton").PerformClick();
				// The list shows dates as ToShortDateString in the current culture, so the row is
				// found by that text.
				Field<ListView>(panel, "_additionalNonWorkDaysBrariVanListView").Items.Cast<ListViewItem>().First(i => i.Text == day.ToShortDateString()).Selected = true;
				ClientFixture.WhenShown<ConfigureNonWorkingDayDialog>(delegate(ConfigureNonWorkingDayDialog dialog)
				{
					// The date picker in the edit dialog must show the holiday's date.
					shown = ClientFixture.Find<DateTimePicker>(dialog)[0].Value;
					dialog.Close();
				});
				Field<Button>(panel, "_editBrariVanButton").PerformClick();
				// The queued No answers the save question when the console closes.
				_client.Answers.Enqueue(DialogResult.No);
			});

			Assert.Equal(day, shown.Date);
		}

		[Fact]
		public void OperatingHoursWithNoWorkingDayAreRefusedAndTheConsoleStaysOpen()
		{
			bool open = false;
			string[] refused = null;
			InConsole("Operating Hours", delegate(AdministrationConsoleShell console, Control panel)
			{
				// Every weekday box is unchecked. Each box is selected first, as a click would
				// select it.
				foreach (string day in new[] { "sunday", "monday", "tuesday", "wednesday", "thursday", "friday", "saturday" })
				{
					CheckBox box = Field<CheckBox>(panel, "_" + day + "BrariVanCheckBox");
					box.Select();
					box.Checked = false;
				}
				// The messages are cleared so that only what OK produces is counted.
				_client.Messages.Clear();
				Field<Button>(console, "okButton").Select();
				Click(console, "okButton");
				// The console must still be visible after the refused OK.
				open = console.Visible;
				refused = _client.Messages.ToArray();
				// The queued No declines saving when Cancel then closes the console.
				_client.Answers.Enqueue(DialogResult.No);
				Click(console, "cancelButton");
			});

			Assert.True(open);
			Assert.Single(refused);
			using (OperatingScheduleConfiguration hours = Administration.ConfigurationManager.GetOperatingScheduleConfiguration(TDE.Credentials))
				Assert.Contains(hours.OperatingSchedule.OperatingDays.Cast<OperatingDay>(), d => d.IsOperatingDay);
		}

		[Fact]
		public void ClickOnceLinkIsMailedToTheChosenTechnicianFromTheAskedAddress()
		{
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			// A six-character suffix from a new Guid keeps the login distinct from any left by
			// earlier runs.
			Technician technician = new Technician { Name = "Mail Tech", Login = "mailtech" + Guid.NewGuid().ToString("N").Substring(0, 6) };
			technician.Email.Address = "mailtech@example.org";
			session.Save(technician);
			session.SaveChanges();
			// The technician is saved through a session before the console opens, so the picker's
			// source list includes it.
			session.Close();

			using (SmtpSink sink = new SmtpSink())
			{
				UseSmtp("localhost", sink.Port);
				InConsole("ClickOnce Installation", delegate(AdministrationConsoleShell console, Control panel)
				{
					BrariVan.Application.Framework.WinForms.BrariVanListPickerControl picker = Field<BrariVan.Application.Framework.WinForms.BrariVanListPickerControl>(panel, "_brariVanListPickerControl1");
					Assert.Contains(picker.SourceList.Cast<Technician>(), t => t.Name == "Mail Tech");
					// Select-all moves every listed technician into the chosen list. The sender
					// address is then asked for in the From dialog.
					Field<Button>(picker, "selectAllButton").PerformClick();
					ClientFixture.WhenShown<FromAddressDialog>(delegate(FromAddressDialog dialog)
					{
						Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox>(dialog, "fromTextBox").Text = "admin@example.org";
						dialog.DialogResult = DialogResult.OK;
					});
					Field<Button>(panel, "sendEmailButton").PerformClick();
				});

				// If the sink does not hold exactly one message, the client's messages are shown
				// in the assertion text.
				Assert.True(sink.Messages.Count == 1, string.Join(" | ", _client.Messages));
				session = DBSession.OpenNew(TDE.Credentials);
				session.Delete(session.Find<Technician>(t => t.Id == technician.Id).Single()); // the other tests count technicians
				session.SaveChanges();
				session.Close();
				// The message is read after the cleanup. It must hold the sender, the technician's
				// address and the link to the Publish.htm page.
				string mail = sink.Messages[0];
				Assert.Contains("admin@example.org", mail);
				Assert.Contains("mailtech@example.org", mail);
				Assert.Contains("Publish.htm", mail);
			}
		}

		[Fact]
		public void DataMigrationWithoutTheInstallerSaysWhereItLooked()
		{
			InConsole("Data Migration", delegate(AdministrationConsoleShell console, Control panel)
			{
				Field<Button>(panel, "_startButton").PerformClick();
			});

			// The missing-installer message must name DatabaseInstaller.exe.
			Assert.Contains(_client.Messages, m => m.Contains("DatabaseInstaller.exe"));
		}

		[Fact]
		public void DatabasePasswordIsOnlyEditableOnceApproved()
		{
			// The flags start opposite to the expected values, so unassigned flags fail the
			// assertions.
			bool before = true, after = false;
			InConsole("Database Password", delegate(AdministrationConsoleShell console, Control panel)
			{
				Control group = Field<Control>(panel, "passwordGroupBox");
				before = group.Enabled;
				Field<CheckBox>(panel, "approveCheckBox").Checked = true;
				after = group.Enabled;
			});

			Assert.False(before);
			Assert.True(after);
		}

		[Fact]
		public void SelfServiceSettingsStayBehindTheirLicence()
		{
			bool listed = true;
			InConsole("Configuration", delegate(AdministrationConsoleShell console, Control panel)
			{
				// FindNode gives null when no node with that title is in the tree.
				listed = FindNode(ClientFixture.Find<TreeList>(console)[0].Nodes, "Self Service") != null;
			});

			// The demo licence does not include WebEndUsers, and without it the Self Service node
			// must be absent.
			Assert.False(TDE.Licensing.GetLicense().IsItemLicensed(BrariVan.Core.Licensing.LicenseItemName.WebEndUsers));
			Assert.False(listed);
		}

		[Fact]
		public void RemoteControlProgramIsSaved()
		{
			InConsole("Remote Control", delegate(AdministrationConsoleShell console, Control panel)
			{
				Field<CheckBox>(panel, "_enabledCheckBox").Checked = true;
				Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox>(panel, "_programPathTextBox").Text = "/usr/bin/vncviewer";
				Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox>(panel, "_argumentsTextBox").Text = "{0}:0";
				Click(console, "okButton");
			});

			// The section is loaded by the panel's own SectionName. Its values are stored as text,
			// so Enabled reads "True".
			ConfigurationSection remote = ConfigurationSection.Load(RemoteControlConfigurationPanel.SectionName);
			Assert.Equal("True", remote.GetStringParameterValue("Enabled", true));
			Assert.Equal("/usr/bin/vncviewer", remote.GetStringParameterValue("ProgramPath", true));
		}

		[Fact]
		public void SystemHealthItemIsSwitchedOffByItsCheckBoxAndTheMonitorRunsOnRequest()
		{
			string[] columns = null;
			object address = null;
			InConsole("System Health", delegate(AdministrationConsoleShell console, Control panel)
			{
				DevExpress.XtraGrid.Views.Base.ColumnView view = (DevExpress.XtraGrid.Views.Base.ColumnView)ClientFixture.Find<BrariVan.Application.Framework.WinForms.BrariVanGrid>(panel)[0].ActiveView;
				// The visible columns are read by field name in on-screen order.
				columns = view.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Select(c => c.FieldName).ToArray();
				// a handler added after the panel's sees the address the panel looked up, and opens nothing itself
				((DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit)view.Columns["SupportArticleURL"].RealColumnEdit).OpenLink += (sender, e) => { address = e.EditValue; e.Handled = true; };
				DataGridView table = ClientFixture.Find<DataGridView>(panel)[0];
				MethodInfo contentClick = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic);
				// OnCellContentClick is protected, so reflection clicks row 0 of the link column,
				// which raises the link editor's OpenLink.
				contentClick.Invoke(table, new object[] { new DataGridViewCellEventArgs(table.Columns.Cast<DataGridViewColumn>().First(c => c is DataGridViewLinkColumn).Index, 0) });
				int column = table.Columns.Cast<DataGridViewColumn>().First(c => c is DataGridViewCheckBoxColumn).Index;
				// The check box cell of row 0 is made current before its content click, so the
				// toggle applies to that row.
				table.CurrentCell = table[column, 0];
				contentClick.Invoke(table, new object[] { new DataGridViewCellEventArgs(column, 0) });
				// OK saves the toggled item. The stub store's health item 1 must then hold the
				// asserted HealthStatusId.
				Click(console, "okButton");
			});
			InConsole("Work Order Generation", delegate(AdministrationConsoleShell console, Control panel)
			{
				Field<CheckBox>(panel, "_enabledCheckBox").Checked = true;
				ComboBox technicians = Field<BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox>(panel, "_technicianComboBox").ComboBox;
				// Work order generation is switched on and assigned to the Administrator
				// technician, which the section must then store.
				technicians.SelectedItem = "Administrator";
				Click(console, "okButton");
			});
			using (ServiceManagement services = ServiceManagementFactory.GetInstance(TDE.Credentials))
				Assert.Equal(MonitorCycleEndStatus.MonitoringCycleCompleted, services.ExecuteMonitoringCycle(ServicesNames.SystemHealthMonitor));
			string cycle = null;
			InConsole("System Health", delegate(AdministrationConsoleShell console, Control panel)
			{
				// The last-cycle label is read in a new console session, and its text must contain
				// the current year.
				cycle = Field<Label>(panel, "lastMonitorCycleTimeLabel").Text;
			});

			Assert.Equal(new[] { "HealthItemName_Local", "ActionRequiredName", "HealthStatusDescr", "IsEnabled", "SupportArticleURL" }, columns);
			// The address seen by the test's OpenLink handler must equal the URL in the store's
			// row for item 1.
			Assert.Equal(ObjectStore.Current.Select("vHealthItem", r => r.Id == 1)[0]["SupportArticleURL"], address);
			Assert.Equal(4, ObjectStore.Current.Select("vHealthItem", r => r.Id == 1)[0].GetValue<int>("HealthStatusId"));
			Assert.Equal("Administrator", ConfigurationSection.Load(SystemHealthMonitorWorkOrderGenerationPanel.SectionName).GetStringParameterValue("AssignedTechnician", true));
			Assert.Contains(DateTime.Now.Year.ToString(), cycle);
		}

		[Fact]
		public void SystemHealthScheduleIsInMinutesWithTheTextsOfACheck()
		{
			string unit = null, button = null;
			InConsole("Automated Schedule", delegate(AdministrationConsoleShell console, Control panel)
			{
				unit = Named<Control>(panel, "checkIntervalLabel").Text;
				button = Named<Control>(panel, "checkNowButton").Text;
				// Interval mode is chosen and the spin editor is set to 3, which must be saved as
				// a sleep interval of three minutes.
				Named<RadioButton>(panel, "checkIntervalRadioButton").Checked = true;
				Named<DevExpress.XtraEditors.SpinEdit>(panel, "checkIntervalSpinEdit").EditValue = 3;
				Click(console, "okButton");
			});

			Assert.Equal("minutes", unit);
			Assert.Equal("Check Now", button);
			Assert.Equal(TimeSpan.FromMinutes(3), new MonitorScheduleConfiguration(ServicesNames.SystemHealthMonitor).MonitorCycleSleepInterval);
		}

		[Fact]
		public void SystemLogShowsAnEntryItsDetailsAndIsPurgedOnConfirmation()
		{
			// A log entry is written before the console opens, so the viewer has at least one row
			// and its details can be shown.
			SystemLogHelper.Create(Context.SystemHealth, EventType.Error, "Disk almost full", "Only 1% left on /var.");
			int before = 0, after = -1;
			bool detailsShown = false, detailsEnabledAfter = true;
			List<string> headers = new List<string>();
			InConsole("Automated Schedule", delegate(AdministrationConsoleShell console, Control panel)
			{
				SystemLogViewer viewer = ClientFixture.Find<SystemLogViewer>(panel).Single();
				BrariVan.Application.Framework.WinForms.BrariVanGrid grid = ClientFixture.Find<BrariVan.Application.Framework.WinForms.BrariVanGrid>(viewer).Single();
				DataGridView table = ClientFixture.Find<DataGridView>(grid).Single();
				// The column headers are recorded on opening and again after the purge, so both
				// states are checked.
				headers.Add(string.Join("|", table.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)));
				Field<Button>(viewer, "refreshButton").PerformClick();
				before = grid.ActiveView.RowCount;
				ClientFixture.WhenShown<SystemLogEventDetailsDialog>(delegate(SystemLogEventDetailsDialog dialog)
				{
					detailsShown = ClientFixture.Find<Control>(dialog).Any(c => c.Text.Contains("Only 1% left"));
					dialog.Close();
				});
				Field<Button>(viewer, "detailsButton").PerformClick();
				// The queued Yes confirms the purge question.
				_client.Answers.Enqueue(DialogResult.Yes);
				Field<Button>(viewer, "purgeSystemLogButton").PerformClick();
				after = grid.ActiveView.RowCount;
				headers.Add(string.Join("|", table.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)));
				// After the purge the log is empty, and the details button must be disabled.
				detailsEnabledAfter = Field<Button>(viewer, "detailsButton").Enabled;
			});

			// the event type column has no caption, on opening and after the log is read again
			Assert.All(headers, h => Assert.Equal("|SystemLogEventTypeName|CreateDate|messageLocalSubst", h));

			Assert.True(before >= 1);
			Assert.True(detailsShown);
			Assert.Equal(0, after);
			Assert.False(detailsEnabledAfter);
		}

		/// <summary>An audit-trail panel as another add-in subclasses it, over a table of the store.</summary>
		private sealed class LocationAutoLogPanel : AutoLogAdminConsolePanel
		{
			public LocationAutoLogPanel()
			{
				// The protected licence flag of the base panel is set from the current licence's
				// AUDITTRAIL item.
				_isAuditTrailLicensed = TDE.Licensing.GetLicense().IsItemLicensed("AUDITTRAIL");
			}

			protected override int PanelTitleMetadataId { get { return 4839; } }
			protected override int PanelDescriptionMetadataId { get { return 4839; } }
			protected override int PanelHelpContextId { get { return 0; } }
			/// <summary>
			/// This names the store table that the test fills with two change rows.
			/// </summary>
			protected override string TableName { get { return "vDBChangeLog$Location"; } }
			protected override int DetailViewerDescriptionMetadataId { get { return 4839; } }

			protected override BrariVan.Application.Framework.WinForms.BrariVanPanel CreateAutoLogPanel(AutoLogDetailViewerDialog autologDetailViewer, int entityId)
			{
				// An empty panel is returned because the details viewer is never opened under this
				// licence.
				return new BrariVan.Application.Framework.WinForms.BrariVanPanel();
			}
		}

		private sealed class LocationAutoLogPanelFactory : ConfigurationPanelFactory
		{
			public override IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPaneldescriptor)
			{
				// Each request for the panel gets a new LocationAutoLogPanel.
				return new LocationAutoLogPanel();
			}
		}

		/// <summary>A subclass added under Auto Log lists its table's changes; View details is behind the audit-trail licence, which the demo licence lacks.</summary>
		[Fact]
		public void AuditTrailPanelListsItsTableAndKeepsDetailsBehindTheLicence()
		{
			// Two insert records are added to the change-log table, so the panel must list two
			// rows.
			foreach (string name in new[] { "Berlin", "Paris" })
				ObjectStore.Current.Insert("vDBChangeLog$Location", new Stubs.Database.Record { { "name", name }, { "InsertUpdateDeleteCode", "I" }, { "PrincipalName", "admin" }, { "TransactionDateTime", DateTime.Now } });
			EventHandler<EventArgs> register = delegate
			{
				// The descriptor is added under the Auto Log panel while the console loads, so the
				// tree holds a "Location Changes" node that InConsole can focus.
				AdministrationAddIn.Instance.ConfigurationPanelDescriptors["AutoLogDataPanel"].ChildConfigurationPanelDescriptors.Add(
					new ConfigurationPanelDescriptor(new LocationAutoLogPanelFactory(), "LocationAutoLogPanel", "Location Changes", SystemIcons.Application));
			};
			int rows = 0;
			bool detailsEnabled = true, detailsShown = false;
			// The load handler is attached only for this test and removed in finally, so later
			// consoles are not given the extra node.
			AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad += register;
			try
			{
				InConsole("Location Changes", delegate(AdministrationConsoleShell console, Control panel)
				{
					BrariVan.Application.Framework.WinForms.BrariVanGrid grid = ClientFixture.Find<BrariVan.Application.Framework.WinForms.BrariVanGrid>(panel).Single();
					rows = grid.ActiveView.RowCount;
					detailsEnabled = Field<ToolStripMenuItem>(panel, "viewDetailsToolStripMenuItem").Enabled;
					ClientFixture.WhenShown<AutoLogDetailViewerDialog>(delegate(AutoLogDetailViewerDialog dialog)
					{
						detailsShown = true;
						dialog.Close();
					});
					// OnDoubleClick is protected, so it is invoked through reflection. DoEvents
					// then processes pending messages, and still no details dialog may appear
					// without the licence.
					typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
					System.Windows.Forms.Application.DoEvents();
				});
			}
			finally
			{
				AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad -= register;
			}

			Assert.Equal(2, rows);
			Assert.False(detailsEnabled);
			Assert.False(detailsShown);
		}
	}
}
