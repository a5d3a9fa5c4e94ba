// Stands in for the Internet Explorer document model's mshtml.IHTMLDocument2 (see HTMLDocumentClass.cs).
namespace mshtml
{
	using System.Collections;

	/// <summary>
	/// An HTML document.
	/// </summary>
	public interface IHTMLDocument2
	{
		/// <summary>
		/// The document's title.
		/// </summary>
		string title { get; set; }

		/// <summary>
		/// The document's links (<see cref="IHTMLElement"/>s), in document order.
		/// </summary>
		IEnumerable links { get; }
	}
}
