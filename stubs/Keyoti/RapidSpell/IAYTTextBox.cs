// Stands in for Keyoti RapidSpell's Keyoti.RapidSpell.IAYTTextBox, the text box interface of RapidSpell's
// as-you-type spell checker (spell checking can't be had here; nothing checks the text).
namespace Keyoti.RapidSpell
{
	/// <summary>
	/// A text box that can be spell checked as the user types. Every System.Windows.Forms.TextBoxBase
	/// already has these members.
	/// </summary>
	public interface IAYTTextBox
	{
		/// <summary>The text checked.</summary>
		string Text { get; set; }

		/// <summary>Start of the selection.</summary>
		int SelectionStart { get; set; }

		/// <summary>Length of the selection.</summary>
		int SelectionLength { get; set; }
	}
}
