namespace BrariVan.Core.SystemNotification
{
	using System.Net;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Tells HTML message bodies from plain text and wraps plain text in an HTML document.
	/// </summary>
	public static class HtmlDecorator
	{
		private static readonly Regex HtmlPattern = new Regex(@"<\s*(html|body|br|p|div|table|span|a)\b[^>]*>", RegexOptions.IgnoreCase | RegexOptions.Compiled);

		/// <summary>True when <paramref name="text"/> holds HTML markup.</summary>
		public static bool IsHtml(string text)
		{
			return !string.IsNullOrEmpty(text) && HtmlPattern.IsMatch(text);
		}

		/// <summary>
		/// An HTML document showing <paramref name="text"/>: plain text is encoded and its line breaks
		/// become &lt;br/&gt;; a body that already is a document is returned as it is.
		/// </summary>
		public static string WrapInHtml(string text)
		{
			text = text ?? string.Empty;
			if (Regex.IsMatch(text, @"<\s*html\b", RegexOptions.IgnoreCase))
				return text;
			string body = IsHtml(text) ? text : WebUtility.HtmlEncode(text).Replace("\r\n", "\n").Replace("\n", "<br/>");
			return "<html><body>" + body + "</body></html>";
		}
	}
}
