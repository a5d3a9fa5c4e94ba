// Stands in for the Internet Explorer document model's mshtml.IHTMLElement (see HTMLDocumentClass.cs).
namespace mshtml
{
	/// <summary>
	/// An element of an HTML document.
	/// </summary>
	public interface IHTMLElement
	{
		/// <summary>
		/// The element's class attribute; null when it has none.
		/// </summary>
		string className { get; set; }

		/// <summary>
		/// The element's text.
		/// </summary>
		string innerText { get; set; }
	}
}
