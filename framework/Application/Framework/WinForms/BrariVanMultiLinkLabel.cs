namespace BrariVan.Application.Framework.WinForms
{
	using System.Drawing;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;

	/// <summary>
	/// A link label with several links in its text: each <c>[term|metadataId]</c> of the text shows as the link "term"
	/// whose LinkData is the metadata id (of the term's explanation).
	/// </summary>
	public class BrariVanMultiLinkLabel : LinkLabel
	{
		private static readonly Regex LinkPattern = new Regex(@"\[([^\[\]|]+)\|(\d+)\]");

		/// <summary>The text; the link markup is replaced by the link terms.</summary>
		public override string Text
		{
			get { return base.Text; }
			set
			{
				string text = value ?? string.Empty;
				StringBuilder plain = new StringBuilder();
				int last = 0;
				System.Collections.Generic.List<Link> links = new System.Collections.Generic.List<Link>();
				foreach (Match match in LinkPattern.Matches(text))
				{
					plain.Append(text, last, match.Index - last);
					links.Add(new Link(plain.Length, match.Groups[1].Length, int.Parse(match.Groups[2].Value)));
					plain.Append(match.Groups[1].Value);
					last = match.Index + match.Length;
				}
				plain.Append(text.Substring(last));
				base.Text = plain.ToString();
				Links.Clear();
				foreach (Link link in links)
					Links.Add(link);
			}
		}

		/// <summary>The link at <paramref name="point"/> (client coordinates), or null.</summary>
		public Link GetLink(Point point)
		{
			return PointInLink(point.X, point.Y);
		}
	}
}
