namespace BrariVan.Core.BOM.Notification
{
	using System.Collections.Generic;
	using BrariVan.Core.SystemNotification;

	/// <summary>A notification message (an e-mail) with its delivery status.</summary>
	public class Message
	{
		/// <summary>The sender.</summary>
		public FromAddress FromAddress { get; set; }

		/// <summary>The subject.</summary>
		public string Subject { get; set; }

		/// <summary>The body (text or HTML).</summary>
		public string Body { get; set; }

		private readonly ToAddressCollection _toAddresses = new ToAddressCollection();
		private readonly ToAddressCollection _ccAddresses = new ToAddressCollection();
		private readonly ToAddressCollection _bccAddresses = new ToAddressCollection();
		private readonly List<string> _attachments = new List<string>();
		private readonly MessageStatus _status = new MessageStatus();

		/// <summary>The recipients.</summary>
		public ToAddressCollection ToAddresses
		{
			get { return _toAddresses; }
		}

		/// <summary>The recipients of copies.</summary>
		public ToAddressCollection CcAddresses
		{
			get { return _ccAddresses; }
		}

		/// <summary>The recipients of blind copies.</summary>
		public ToAddressCollection BccAddresses
		{
			get { return _bccAddresses; }
		}

		/// <summary>The paths of the files sent with the message.</summary>
		public List<string> Attachments
		{
			get { return _attachments; }
		}

		/// <summary>The address of the first recipient, or null.</summary>
		public string ToAddressValue
		{
			get { return _toAddresses.Count > 0 ? _toAddresses[0].Address : null; }
		}

		/// <summary>Whether and when the message was sent, and why it failed.</summary>
		public MessageStatus Status
		{
			get { return _status; }
		}
	}
}
