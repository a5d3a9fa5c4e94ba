namespace BrariVan.Application.Framework.ErrorHandling
{
	using System;
	using System.Text;

	using BrariVan.Framework.ErrorHandling;

	/// <summary>
	/// Builds the text of an error dialog: the error code's message, then the messages of the
	/// exception and its inner exceptions (each once).
	/// </summary>
	public static class ErrorMessageBuilder
	{
		/// <summary>Returns the text for <paramref name="error"/> met while doing what <paramref name="code"/> names.</summary>
		public static string Build(Exception error, ErrorCode code, params object[] parameters)
		{
			StringBuilder text = new StringBuilder();
			// An error that carries the same code already says it, with its parameters filled in.
			if (code != null && !ReferenceEquals(code, CodeOf(error)))
			{
				text.AppendLine(code.FormatMessage(parameters));
			}
			for (Exception each = error; each != null; each = each.InnerException)
			{
				if (!string.IsNullOrEmpty(each.Message) && text.ToString().IndexOf(each.Message, StringComparison.Ordinal) < 0)
				{
					text.AppendLine(each.Message);
				}
			}
			return text.ToString().TrimEnd();
		}

		/// <summary>Returns the error code of <paramref name="error"/>, or null.</summary>
		public static ErrorCode CodeOf(Exception error)
		{
			BaseException baseException = error as BaseException;
			return baseException == null ? null : baseException.ErrorCode;
		}
	}
}
