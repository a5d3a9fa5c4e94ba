namespace BrariVan.Core.SystemNotification
{
	/// <summary>
	/// Why the sending of a notification message failed: an SMTP status code (or -1 for a general
	/// failure) and the error's text.
	/// </summary>
	public class ErrorSummary
	{
		/// <summary>Creates an error summary.</summary>
		public ErrorSummary(int code, string errorMessage)
		{
			Code = code;
			ErrorMessage = errorMessage;
		}

		/// <summary>The SMTP status code, -1 for a general failure.</summary>
		public int Code { get; private set; }

		/// <summary>The error's text.</summary>
		public string ErrorMessage { get; private set; }
	}
}
