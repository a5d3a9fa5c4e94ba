/*
 * Drives the Administration add-in's notification screens. Templates are edited through the
 * template dialog and its field picker, then read back from the store through a fresh session. The
 * review dialog is shown for a sent email and asked for an id with no message. The dialogs are
 * modal, so each test queues its handling with WhenShown before the call that opens them, and
 * nests a second WhenShown for a dialog opened from inside another.
 */
namespace Tests.Jobs
{
	using System.Linq;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.WinForms;
	using BrariVan.Application.TechnicianClient.AddIn.Administration;
	using BrariVan.Core.BOM.Notification;
	using BrariVan.Core.DataAccess;
	using BrariVan.Core.SystemNotification;
	using Xunit;

	using Message = BrariVan.Core.BOM.Notification.Message;

	[Collection("Client")]
	public class NotificationTests
	{
		private readonly ClientFixture _client;

		public NotificationTests(ClientFixture client)
		{
			_client = client;
			_client.Reopen();
		}

		private static void Click(Control parent, string text)
		{
			// Mnemonic ampersands are stripped so a caption like "&OK" still matches the plain
			// text the tests pass.
			ClientFixture.Find<Button>(parent).First(b => b.Text.Replace("&", "") == text).PerformClick();
		}

		private static Template StoredTemplate(string name)
		{
			// The session is opened with the client's credentials and closed in finally, so a
			// failing lookup does not leave it open.
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try
			{
				return BrariVan.Business.Administration.Administration.ConfigurationManager.GetNotificationTemplateConfiguration(session).GetTemplate(name, RecipientType.Person);
			}
			finally
			{
				session.Close();
			}
		}

		[Fact]
		public void NotificationTemplateEditedWithAFieldAndLabelIsSaved()
		{
			// Registered before Execute because the dialog is modal: Execute returns only after
			// this handler has clicked OK.
			ClientFixture.WhenShown<NotificationTemplateDialog>(delegate(NotificationTemplateDialog dialog)
			{
				// This picker handler is set while the template dialog is open; clicking Insert
				// Field then opens the picker modally, and the handler confirms the first field
				// with its label.
				ClientFixture.WhenShown<WorkOrderNotificationFieldSelectionDialog>(delegate(WorkOrderNotificationFieldSelectionDialog fields)
				{
					ClientFixture.Find<ListBox>(fields)[0].SelectedIndex = 0;
					ClientFixture.Find<CheckBox>(fields).First(c => c.Text == "Insert field label with value").Checked = true;
					Click(fields, "OK");
				});
				Click(dialog, "Insert Field...");
				// The last labelled text box is the one whose text the asserts below expect as the
				// saved message body.
				ClientFixture.Find<BrariVanLabeledTextBox>(dialog).Last().Text = "Work order created";
				Click(dialog, "OK");
			});

			new OpenNotificationTemplateCommand().Execute(null, new OpenNotificationTemplateCommandEventArgs { TemplateName = "WorkOrderCreated", RecipientType = RecipientType.Person });

			// An empty list means saving showed no error or confirmation message.
			Assert.Empty(_client.Messages);
			Template saved = StoredTemplate("WorkOrderCreated");
			Assert.Equal("{LABEL:WORKORDERNUMBER}: {WORKORDERNUMBER}", saved.Subject.Trim());
			Assert.Equal("Work order created", saved.TextMessage);
		}

		[Fact]
		public void FieldPickerOpensOnTheAllCategory()
		{
			string category = null;
			ClientFixture.WhenShown<NotificationTemplateDialog>(delegate(NotificationTemplateDialog dialog)
			{
				ClientFixture.WhenShown<WorkOrderNotificationFieldSelectionDialog>(delegate(WorkOrderNotificationFieldSelectionDialog fields)
				{
					category = ClientFixture.Find<ComboBox>(fields)[0].Text;
					Click(fields, "Cancel");
				});
				Click(dialog, "Insert Field...");
				Click(dialog, "Cancel");
			});

			new OpenNotificationTemplateCommand().Execute(null, new OpenNotificationTemplateCommandEventArgs { TemplateName = "ManualNotification", RecipientType = RecipientType.Person });

			Assert.Equal("All", category);
		}

		[Fact]
		public void NotificationReviewShowsTheSentMessage()
		{
			Message message = new Message { FromAddress = new FromAddress("helpdesk@localhost", "Help desk"), Subject = "Work order 7 created", Body = "<p>Printer jam</p>" };
			message.ToAddresses.Add(new ToAddress("ann@localhost", "Ann"));
			int id = Email.Send(message);
			string[] shown = null;
			ClientFixture.WhenShown<NotificationReviewDialog>(delegate(NotificationReviewDialog dialog)
			{
				shown = new[] { dialog.FromAddress, dialog.ToAddress, dialog.Subject };
				dialog.Close();
			});

			AdministrationAddIn.Instance.ShowNotificationReviewDialog(id);

			Assert.Equal("helpdesk@localhost", shown[0]);
			// Only containment is checked for the recipient, so a display name shown beside the
			// address does not fail it.
			Assert.Contains("ann@localhost", shown[1]);
			Assert.Equal("Work order 7 created", shown[2]);
		}

		[Fact]
		public void NotificationReviewOfAnUnknownIdShowsNothing()
		{
			// No WhenShown handler is set, so the check below relies on no review dialog being
			// left open for an id with no sent message.
			AdministrationAddIn.Instance.ShowNotificationReviewDialog(987654);

			Assert.DoesNotContain(System.Windows.Forms.Application.OpenForms.Cast<Form>(), f => f is NotificationReviewDialog);
		}
	}
}
