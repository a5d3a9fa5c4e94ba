namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>A borderless balloon that shows a <see cref="GlossaryBalloonControl"/> at the place a <see cref="BalloonDescriptor"/> describes.</summary>
	public class GlossaryBalloonForm : Form
	{
		/// <summary>Raised when the user closes the balloon.</summary>
		public event EventHandler CloseBalloon;

		/// <summary>Creates the balloon around <paramref name="content"/>.</summary>
		public GlossaryBalloonForm(GlossaryBalloonControl content)
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			BackColor = SystemColors.Info;
			content.Dock = DockStyle.Fill;
			content.CloseClicked += delegate { if (CloseBalloon != null) CloseBalloon(this, EventArgs.Empty); };
			Controls.Add(content);
		}

		/// <summary>Shows the balloon at the point of <paramref name="descriptor"/>, without taking the focus.</summary>
		public void Show(BalloonDescriptor descriptor)
		{
			Point? point = descriptor.GetScreenPoint();
			if (point.HasValue)
				Location = point.Value;
			Form owner = descriptor.AnchorControl == null ? null : descriptor.AnchorControl.FindForm();
			if (owner != null)
				Show(owner);
			else
				Show();
		}

		/// <summary>The balloon does not take the focus when shown.</summary>
		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}
	}
}
