namespace BrariVan.Core.SystemNotification
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// The delivery status of a notification message: whether it was sent, when, and the error
	/// summaries of a failed send.
	/// </summary>
	public class MessageStatus
	{
		private readonly List<ErrorSummary> _errorSummaries = new List<ErrorSummary>();

		/// <summary>True once the message was handed to the SMTP server.</summary>
		public bool IsSent { get; set; }

		/// <summary>When the message was sent or the send failed; null before.</summary>
		public DateTime? ProcessedDate { get; set; }

		/// <summary>Why the send failed; empty when it succeeded.</summary>
		public List<ErrorSummary> ErrorSummaries
		{
			get { return _errorSummaries; }
		}
	}
}
