namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Windows.Forms;
	using BrariVan.Application.Framework.AOM;

	/// <summary>
	/// Waits for a running search: creating it shows a "Searching…" window over <c>owner</c> until the search ends or
	/// the user cancels (<see cref="DialogCanceled"/>). A search that ends within a moment shows no window.
	/// </summary>
	public class SearchWaitDialog
	{
		private const int ShowDelayMilliseconds = 300;

		/// <summary>Waits for the search of <paramref name="searchEventHandler"/>.</summary>
		public SearchWaitDialog(Form owner, SearchEventHandler searchEventHandler)
		{
			if (searchEventHandler.IsEnded || searchEventHandler.WaitForEnd(ShowDelayMilliseconds))
				return;
			using (Form form = new Form())
			{
				Label label = new Label { Text = "Searching...", Dock = DockStyle.Top, AutoSize = false, Height = 24 };
				ProgressBar progress = new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Top };
				Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
				form.Text = owner == null ? "Search" : owner.Text;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.ControlBox = false;
				form.ShowInTaskbar = false;
				form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
				form.ClientSize = new System.Drawing.Size(260, 80);
				form.Padding = new Padding(8);
				form.Controls.Add(progress);
				form.Controls.Add(label);
				form.Controls.Add(cancel);
				form.CancelButton = cancel;
				EventHandler ended = delegate
				{
					if (form.IsHandleCreated)
						form.BeginInvoke((MethodInvoker)delegate { form.DialogResult = DialogResult.OK; });
				};
				searchEventHandler.SearchEnded += ended;
				form.Shown += delegate
				{
					if (searchEventHandler.IsEnded)
						form.DialogResult = DialogResult.OK;
				};
				try
				{
					DialogCanceled = form.ShowDialog(owner) == DialogResult.Cancel && !searchEventHandler.IsEnded;
				}
				finally
				{
					searchEventHandler.SearchEnded -= ended;
				}
			}
		}

		/// <summary>True when the user cancelled before the search ended.</summary>
		public bool DialogCanceled { get; private set; }
	}
}
