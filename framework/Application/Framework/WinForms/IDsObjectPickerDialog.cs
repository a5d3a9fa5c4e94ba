namespace BrariVan.Application.Framework.WinForms
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>Lets the user name a directory account ("DOMAIN\user") for a login.</summary>
	public static class IDsObjectPickerDialog
	{
		/// <summary>Asks for the account; true with <paramref name="userName"/> when the user chose one.</summary>
		public static bool SelectUser(out string userName)
		{
			userName = null;
			using (Form form = new Form())
			{
				TextBox textBox = new TextBox { Dock = DockStyle.Top };
				Label label = new Label { Text = "User account (DOMAIN\\user):", Dock = DockStyle.Top, AutoSize = true };
				FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
				Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
				// In a RightToLeft flow the first control added sits rightmost, so Cancel ends up
				// to the right of OK.
				buttons.Controls.Add(cancel);
				buttons.Controls.Add(ok);
				form.Text = "Select User";
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				form.ClientSize = new Size(320, 90);
				form.MinimizeBox = form.MaximizeBox = false;
				form.Padding = new Padding(8);
				form.Controls.Add(textBox);
				form.Controls.Add(label);
				form.Controls.Add(buttons);
				// Enter presses OK and Esc presses Cancel.
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				if (form.ShowDialog() != DialogResult.OK || textBox.Text.Trim().Length == 0)
					return false;
				userName = textBox.Text.Trim();
				return true;
			}
		}
	}
}
