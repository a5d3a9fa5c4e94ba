/*
 * Sends a notification message over SMTP, records the attempt in the object store, and rebuilds
 * messages from those records. Send calls Deliver, which checks the configuration, sender and
 * recipients before building the mail, and turns expected failures into error summaries instead of
 * exceptions. Send then fills the message's status and passes it to Record. Record stores each
 * list as text, one entry per "\n" line with fields split by a tab, and Read parses that same
 * layout back.
 */
namespace BrariVan.Core.SystemNotification
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Net;
	using System.Net.Mail;
	using BrariVan.Core.BOM.Notification;
	using Message = BrariVan.Core.BOM.Notification.Message;
	using Stubs.Database;

	/// <summary>
	/// Sends notification messages by e-mail (with their copies and attached files) through the SMTP server of the
	/// <see cref="SmtpConfiguration"/>. Every message is recorded (table "NotificationMessage") with
	/// its delivery status and, when the send failed, its error summaries.
	/// </summary>
	public static class Email
	{
		#region Fields

		/// <summary>The table of the recorded messages.</summary>
		public const string TableName = "NotificationMessage";

		/// <summary>
		/// Code given to errors that carry no SMTP status code, such as a missing server, sender or
		/// recipient, or a malformed address.
		/// </summary>
		private const int GeneralFailure = -1;

		#endregion

		/// <summary>
		/// Sends <paramref name="message"/> and records it; returns the id of the record, which
		/// <see cref="SystemNotification.GetNotificationMessage"/> reads back. A failed send is
		/// recorded with its error summaries, which are also added to the message's status.
		/// </summary>
		public static int Send(Message message)
		{
			if (message == null)
				throw new ArgumentNullException("message");
			List<ErrorSummary> errors = new List<ErrorSummary>();
			// A failed delivery still produces a record; only unexpected exception types escape,
			// and then nothing is recorded.
			try
			{
				Deliver(message, new SmtpConfiguration());
			}
			catch (SmtpFailedRecipientsException e)
			{
				foreach (SmtpFailedRecipientException r in e.InnerExceptions)
					errors.Add(new ErrorSummary((int)r.StatusCode, r.Message));
			}
			catch (SmtpException e)
			{
				errors.Add(new ErrorSummary((int)e.StatusCode, Describe(e)));
			}
			catch (Exception e)
			{
				// Deliver's own checks throw InvalidOperationException, and building a MailAddress
				// from a bad address throws FormatException or ArgumentException, so these are
				// recorded with code -1.
				if (!(e is InvalidOperationException || e is FormatException || e is ArgumentException))
					throw;
				errors.Add(new ErrorSummary(GeneralFailure, e.Message));
			}
			foreach (ErrorSummary error in errors)
				message.Status.ErrorSummaries.Add(error);
			// Sent only when no summary was collected, e.g. two rejected recipients give IsSent
			// false with two summaries.
			message.Status.IsSent = errors.Count == 0;
			message.Status.ProcessedDate = DateTime.Now;
			return Record(message);
		}

		private static void Deliver(Message message, SmtpConfiguration smtp)
		{
			// These checks run before any mail object is created, so a misconfigured send fails
			// without opening a connection.
			if (string.IsNullOrEmpty(smtp.HostName))
				throw new InvalidOperationException("No SMTP server is configured.");
			if (message.FromAddress == null || string.IsNullOrEmpty(message.FromAddress.Address))
				throw new InvalidOperationException("The message has no sender.");
			if (message.ToAddresses.Count + message.CcAddresses.Count + message.BccAddresses.Count == 0)
				throw new InvalidOperationException("The message has no recipient.");
			using (MailMessage mail = new MailMessage())
			using (SmtpClient client = new SmtpClient(smtp.HostName, smtp.PortNumber))
			{
				mail.From = new MailAddress(message.FromAddress.Address, message.FromAddress.Name);
				foreach (ToAddress to in message.ToAddresses)
					mail.To.Add(new MailAddress(to.Address, to.Name));
				foreach (ToAddress cc in message.CcAddresses)
					mail.CC.Add(new MailAddress(cc.Address, cc.Name));
				foreach (ToAddress bcc in message.BccAddresses)
					mail.Bcc.Add(new MailAddress(bcc.Address, bcc.Name));
				foreach (string file in message.Attachments)
					mail.Attachments.Add(new Attachment(file));
				mail.Subject = message.Subject ?? string.Empty;
				mail.Body = message.Body ?? string.Empty;
				// The body is sent as HTML when the HtmlDecorator check recognises it as HTML,
				// otherwise as plain text.
				mail.IsBodyHtml = HtmlDecorator.IsHtml(mail.Body);
				client.EnableSsl = smtp.EnableSsl;
				client.DeliveryMethod = SmtpDeliveryMethod.Network;
				if (smtp.Authenticate)
					client.Credentials = new NetworkCredential(smtp.UserName, smtp.Password);
				client.Send(mail);
			}
		}

		private static string Describe(SmtpException e)
		{
			string text = e.Message;
			// Appends every inner message, so the cause of a failed connection is kept in the
			// summary text.
			for (Exception inner = e.InnerException; inner != null; inner = inner.InnerException)
				text += " " + inner.Message;
			return text;
		}

		private static int Record(Message message)
		{
			Record record = new Record();
			record["Subject"] = message.Subject ?? string.Empty;
			record["Body"] = message.Body ?? string.Empty;
			if (message.FromAddress != null)
			{
				record["FromAddress"] = message.FromAddress.Address;
				record["FromName"] = message.FromAddress.Name;
			}
			record["ToAddresses"] = WriteAddresses(message.ToAddresses);
			record["CcAddresses"] = WriteAddresses(message.CcAddresses);
			record["BccAddresses"] = WriteAddresses(message.BccAddresses);
			record["Attachments"] = string.Join("\n", message.Attachments);
			record["IsSent"] = message.Status.IsSent;
			record["ProcessedDate"] = message.Status.ProcessedDate;
			// Each summary is stored as "code\tmessage" on one line; tabs and newlines in the
			// message become spaces so Read can split the line again.
			record["ErrorSummaries"] = string.Join("\n", message.Status.ErrorSummaries.Select(e => e.Code.ToString(CultureInfo.InvariantCulture) + "\t" + (e.ErrorMessage ?? string.Empty).Replace('\n', ' ').Replace('\t', ' ')));
			return ObjectStore.Current.Insert(TableName, record);
		}

		/// <summary>Builds the message recorded as <paramref name="record"/>.</summary>
		internal static Message Read(Record record)
		{
			Message message = new Message();
			message.Subject = record.GetValue<string>("Subject");
			message.Body = record.GetValue<string>("Body");
			string from = record.GetValue<string>("FromAddress");
			if (from != null)
				message.FromAddress = new FromAddress(from, record.GetValue<string>("FromName"));
			ReadAddresses(record.GetValue<string>("ToAddresses"), message.ToAddresses);
			ReadAddresses(record.GetValue<string>("CcAddresses"), message.CcAddresses);
			ReadAddresses(record.GetValue<string>("BccAddresses"), message.BccAddresses);
			message.Attachments.AddRange(Lines(record.GetValue<string>("Attachments")));
			message.Status.IsSent = record.GetValue<bool>("IsSent");
			message.Status.ProcessedDate = record.GetValue<DateTime?>("ProcessedDate");
			foreach (string line in Lines(record.GetValue<string>("ErrorSummaries")))
			{
				// Splits at the first tab only, so a message that still contains a tab stays
				// whole; "-1\tNo sender" gives code -1 and "No sender".
				string[] parts = line.Split(new[] { '\t' }, 2);
				message.Status.ErrorSummaries.Add(new ErrorSummary(int.Parse(parts[0], CultureInfo.InvariantCulture), parts.Length > 1 ? parts[1] : string.Empty));
			}
			return message;
		}

		private static string WriteAddresses(ToAddressCollection addresses)
		{
			// A null name concatenates as empty text, so "a@x" with no name is stored as "a@x\t".
			return string.Join("\n", addresses.Select(a => a.Address + "\t" + a.Name));
		}

		private static void ReadAddresses(string text, ToAddressCollection addresses)
		{
			foreach (string line in Lines(text))
			{
				string[] parts = line.Split('\t');
				// An empty name reads back as null, so "a@x\t" gives address "a@x" with no name,
				// matching what WriteAddresses stored.
				addresses.Add(parts[0], parts.Length > 1 && parts[1].Length > 0 ? parts[1] : null);
			}
		}

		private static IEnumerable<string> Lines(string text)
		{
			// Null or empty text yields no lines, so an empty list written as "" reads back as an
			// empty list rather than one blank entry.
			return string.IsNullOrEmpty(text) ? new string[0] : text.Split('\n');
		}
	}
}
