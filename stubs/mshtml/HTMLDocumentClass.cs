// Stands in for the Internet Explorer document model's mshtml.HTMLDocumentClass: the document the
// AxSHDocVw.AxWebBrowser stand-in loads. It keeps only what the browser stand-in shows: the title,
// the text and the links (href, target, class and text) of an HTML page.
namespace mshtml
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Net;
	using System.Text;
	using System.Text.RegularExpressions;

	/// <summary>
	/// An HTML document read from its markup.
	/// </summary>
	public class HTMLDocumentClass : IHTMLDocument2
	{
		#region Fields

		private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

		private string _title;
		/// <summary>
		/// The body in document order: text strings and links.
		/// </summary>
		private readonly List<object> _parts = new List<object>();
		private readonly List<HtmlLink> _links = new List<HtmlLink>();

		#endregion

		/// <summary>
		/// Reads a document from its HTML markup.
		/// </summary>
		public HTMLDocumentClass(string html)
		{
			html = Regex.Replace(html ?? "", @"<!--.*?-->|<(script|style)\b.*?</\1\s*>", "", Options);
			Match title = Regex.Match(html, @"<title[^>]*>(.*?)</title\s*>", Options);
			_title = title.Success ? Decode(title.Groups[1].Value).Trim() : "";
			html = Regex.Replace(html, @"<head\b.*?</head\s*>|<title\b.*?</title\s*>", "", Options);

			HtmlLink link = null;
			int position = 0;
			foreach (Match tag in Regex.Matches(html, @"<(/?)([a-zA-Z]\w*)([^>]*)>|<![^>]*>"))
			{
				AddText(Decode(html.Substring(position, tag.Index - position)), link);
				position = tag.Index + tag.Length;

				string name = tag.Groups[2].Value.ToLowerInvariant();
				bool closing = tag.Groups[1].Length > 0;
				if (name == "a")
				{
					if (link != null)
					{
						link.innerText = (link.innerText ?? "").Trim();
					}
					link = null;
					Dictionary<string, string> attributes = ReadAttributes(tag.Groups[3].Value);
					if (!closing && attributes.ContainsKey("href"))
					{
						link = new HtmlLink();
						link.href = attributes["href"];
						attributes.TryGetValue("target", out link.target);
						string className;
						attributes.TryGetValue("class", out className);
						link.className = className;
						_parts.Add(link);
						_links.Add(link);
					}
				}
				else if (Regex.IsMatch(name, "^(br|p|div|li|tr|h[1-6]|table|ul|ol|dt|dd|hr|pre|blockquote)$"))
				{
					AddText("\n", link);
				}
			}
			AddText(Decode(html.Substring(position)), link);
		}

		#region IHTMLDocument2 Members

		/// <summary>
		/// The document's title.
		/// </summary>
		public string title
		{
			get { return _title; }
			set { _title = value ?? ""; }
		}

		/// <summary>
		/// The document's links, in document order.
		/// </summary>
		public IEnumerable links { get { return _links; } }

		#endregion

		#region Methods

		/// <summary>
		/// The links with their addresses.
		/// </summary>
		internal List<HtmlLink> Links { get { return _links; } }

		/// <summary>
		/// The document's text as shown, with the links' current texts; one line per block.
		/// </summary>
		internal string Text
		{
			get
			{
				StringBuilder text = new StringBuilder();
				foreach (object part in _parts)
				{
					HtmlLink link = part as HtmlLink;
					text.Append(link != null ? link.innerText : (string)part);
				}
				StringBuilder lines = new StringBuilder();
				foreach (string line in text.ToString().Split('\n'))
				{
					string trimmed = line.Trim();
					if (trimmed.Length > 0)
					{
						lines.AppendLine(trimmed);
					}
				}
				return lines.ToString();
			}
		}

		private void AddText(string text, HtmlLink link)
		{
			if (link == null)
			{
				_parts.Add(text);
			}
			else
			{
				link.innerText = (link.innerText + text.Replace('\n', ' ')).TrimStart();
			}
		}

		private static string Decode(string text)
		{
			return WebUtility.HtmlDecode(Regex.Replace(text, @"\s+", " "));
		}

		private static Dictionary<string, string> ReadAttributes(string text)
		{
			Dictionary<string, string> attributes = new Dictionary<string, string>();
			foreach (Match attribute in Regex.Matches(text, @"([\w-]+)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))"))
			{
				attributes[attribute.Groups[1].Value.ToLowerInvariant()] =
					WebUtility.HtmlDecode(attribute.Groups[2].Value + attribute.Groups[3].Value + attribute.Groups[4].Value);
			}
			return attributes;
		}

		#endregion
	}

	/// <summary>
	/// A link of an <see cref="HTMLDocumentClass"/>.
	/// </summary>
	internal class HtmlLink : IHTMLElement
	{
		internal string href;
		internal string target;

		public string className { get; set; }

		public string innerText { get; set; }
	}
}
