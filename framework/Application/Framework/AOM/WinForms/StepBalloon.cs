namespace BrariVan.Application.Framework.AOM.WinForms
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The balloon that shows a guided step's header and text next to the control it is about: a
	/// small window owned by the control's window, so it stays above it (a modal dialog included).
	/// </summary>
	public sealed class StepBalloon
	{
		private BalloonWindow _window;

		/// <summary>Shows <paramref name="text"/> under <paramref name="header"/> at <paramref name="screenPoint"/>, near <paramref name="owner"/>.</summary>
		public void Show(Control owner, string header, string text, Point screenPoint)
		{
			Hide();
			_window = new BalloonWindow(header, text);
			_window.Location = screenPoint;
			Form ownerForm = owner.FindForm();
			if (ownerForm != null && !ownerForm.IsDisposed)
				_window.Show(ownerForm);
			else
				_window.Show();
		}

		/// <summary>Hides the balloon.</summary>
		public void Hide()
		{
			if (_window != null && !_window.IsDisposed)
			{
				_window.Close();
				_window.Dispose();
			}
			_window = null;
		}

		/// <summary>A borderless window with the header in bold above the text.</summary>
		private sealed class BalloonWindow : Form
		{
			public BalloonWindow(string header, string text)
			{
				FormBorderStyle = FormBorderStyle.None;
				ShowInTaskbar = false;
				StartPosition = FormStartPosition.Manual;
				BackColor = SystemColors.Info;
				Label title = new Label { Text = header, AutoSize = true, MaximumSize = new Size(320, 0), Location = new Point(8, 8) };
				title.Font = new Font(Font, FontStyle.Bold);
				title.Size = title.GetPreferredSize(new Size(320, 0));
				Label body = new Label { Text = text, AutoSize = true, MaximumSize = new Size(320, 0), Location = new Point(8, title.Bottom + 6) };
				body.Size = body.GetPreferredSize(new Size(320, 0));
				ClientSize = new Size(System.Math.Max(title.Width, body.Width) + 16, body.Bottom + 8);
				Controls.Add(body);
				Controls.Add(title);
			}

			protected override bool ShowWithoutActivation
			{
				get { return true; }
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);
				e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, 0, 0, Width - 1, Height - 1);
			}
		}
	}
}
