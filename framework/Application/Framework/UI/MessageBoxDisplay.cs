namespace BrariVan.Application.Framework.UI
{
	using System.Windows.Forms;

	/// <summary>
	/// Shows a message box over the active window of the client.
	/// </summary>
	public static class MessageBoxDisplay
	{
		/// <summary>Shows the message and returns the button the user chose.</summary>
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			Form owner = Form.ActiveForm;
			return owner == null ? MessageBox.Show(text, caption, buttons, icon) : MessageBox.Show(owner, text, caption, buttons, icon);
		}
	}
}
