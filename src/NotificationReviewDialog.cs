/*
 * Shows a sent notification for reading only. The caller fills From, To and Subject, which go into
 * read-only textboxes, and Message, which is shown in a WebBrowser. On binding, the browser is
 * limited to display only and the Accept button is hidden, so only Cancel and Help are left.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.SystemNotification;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public partial class NotificationReviewDialog : BrariVanDialog
	{
		public NotificationReviewDialog()
		{
			InitializeComponent();
		}

		protected override void BindFormToData()
		{
			base.BindFormToData();
			SetUpWebBrowser();
			dialogButtonBar.AcceptButton.Visible = false;
		}

		private void SetUpWebBrowser()
		{
			webBrowser.AllowWebBrowserDrop = false;
			webBrowser.IsWebBrowserContextMenuEnabled = false;
			webBrowser.WebBrowserShortcutsEnabled = false;
			// Turns off drag-and-drop, the browser's context menu, its keyboard shortcuts and its
			// script error pop-ups.
			webBrowser.ScriptErrorsSuppressed = true;
		}

		#region Properties

		public string FromAddress
		{
			get { return fromAddressTextBox.Text; }
			set { fromAddressTextBox.Text = value; }
		}

		public string ToAddress
		{
			get { return toAddressTextBox.Text; }
			set { toAddressTextBox.Text = value; }
		}

		public string Subject
		{
			get { return subjectTextBox.Text; }
			set { subjectTextBox.Text = value; }
		}

		public string Message
		{
			// Returns the browser's text, which for plain input is the wrapped HTML and not the
			// string that was set.
			get { return webBrowser.DocumentText; }
			set
			{
				if (HtmlDecorator.IsHtml(value))
				{
					webBrowser.DocumentText = value;
				}
				else
				{
					// Text that is not HTML is wrapped before display.
					webBrowser.DocumentText = HtmlDecorator.WrapInHtml(value);
				}
			}
		}



		#endregion

		#region EventHandlers

		private void dialogButtonBar_CancelButtonClick(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the dialog with Cancel.
			DialogResult = DialogResult.Cancel;
		}

		private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
		{
			Help();
		}

		#endregion
	}
}
