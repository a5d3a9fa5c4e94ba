namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml;

	/// <summary>
	/// A wizard: shows its pages one at a time with Back, Next, Finish, Cancel and Help buttons.
	/// The order is the order of <see cref="AddWizardPanel"/>; the steps logic (<see cref="StepsLogicXmlString"/>)
	/// can branch: a <c>&lt;page name="A"&gt;</c> element holding <c>&lt;decision value="X" next="B"/&gt;</c> sends the wizard
	/// from page A to page B when A's <see cref="IWizardPanel.Decision"/> is X.
	/// </summary>
	public class WizardDialog : BrariVanForm
	{
		#region Fields

		private readonly List<IWizardPanel> _pages = new List<IWizardPanel>();
		private readonly Stack<int> _history = new Stack<int>();
		private readonly Panel _pagePanel = new Panel();
		private readonly Button _backButton = new Button();
		private readonly Button _nextButton = new Button();
		private readonly Button _finishButton = new Button();
		private readonly Button _cancelButton = new Button();
		private readonly Button _helpButton = new Button();
		private int _current = -1;

		#endregion

		#region Constructors

		/// <summary>Creates the wizard with its buttons.</summary>
		public WizardDialog()
		{
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.AutoSize = true;
			buttons.Padding = new Padding(5);
			AddButton(buttons, _cancelButton, "Cancel", delegate { Close(); });
			AddButton(buttons, _finishButton, "Finish", delegate { Finish(); });
			AddButton(buttons, _nextButton, "Next >", delegate { MoveNext(); });
			AddButton(buttons, _backButton, "< Back", delegate { MoveBack(); });
			AddButton(buttons, _helpButton, "Help", delegate { if (CurrentPage != null) CurrentPage.Help(this, new CancelEventArgs()); });
			_pagePanel.Dock = DockStyle.Fill;
			Controls.Add(_pagePanel);
			Controls.Add(buttons);
			CancelButton = _cancelButton;
			StartPosition = FormStartPosition.CenterParent;
		}

		#endregion

		#region Properties

		/// <summary>The steps logic: the XML that names the pages and their branches.</summary>
		public string StepsLogicXmlString { get; set; }

		/// <summary>The page shown, or null.</summary>
		private IWizardPanel CurrentPage
		{
			get { return _current >= 0 ? _pages[_current] : null; }
		}

		#endregion

		#region Methods

		/// <summary>Adds the pages; called when the wizard loads.</summary>
		public virtual void AddingPages()
		{
		}

		/// <summary>Adds <paramref name="panel"/> (a control) as the next page.</summary>
		public void AddWizardPanel(IWizardPanel panel)
		{
			panel.WizardMode = true;
			panel.ProcessStopped += OnProcessStopped;
			Control control = (Control)panel;
			control.Dock = DockStyle.Fill;
			control.Visible = false;
			_pages.Add(panel);
		}

		/// <summary>Adds the pages and shows the first one.</summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			AddingPages();
			if (_pages.Count > 0)
				ShowPage(0);
			UpdateButtons();
		}

		/// <summary>Stops the process of the page shown.</summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (CurrentPage != null)
				CurrentPage.StopProcess(this, new CancelEventArgs());
			base.OnFormClosing(e);
		}

		#endregion

		#region Private methods

		private static void AddButton(FlowLayoutPanel bar, Button button, string text, EventHandler click)
		{
			button.Text = text;
			button.AutoSize = true;
			button.Click += click;
			bar.Controls.Add(button);
		}

		private void ShowPage(int index)
		{
			if (_current >= 0)
				((Control)_pages[_current]).Visible = false;
			_current = index;
			// A page joins the wizard when first shown, so a page never shown isn't validated when the wizard closes.
			Control page = (Control)_pages[index];
			if (page.Parent != _pagePanel)
				_pagePanel.Controls.Add(page);
			page.Visible = true;
			UpdateButtons();
			_pages[index].StartProcess(this, new CancelEventArgs());
		}

		private void MoveNext()
		{
			int next = NextIndex();
			if (next < 0)
				return;
			CancelEventArgs e = new CancelEventArgs();
			CurrentPage.NextPage(this, e);
			if (e.Cancel)
				return;
			_history.Push(_current);
			ShowPage(next);
		}

		private void MoveBack()
		{
			if (_history.Count == 0)
				return;
			CancelEventArgs e = new CancelEventArgs();
			CurrentPage.PreviousPage(this, e);
			if (!e.Cancel)
				ShowPage(_history.Pop());
		}

		private void Finish()
		{
			CancelEventArgs e = new CancelEventArgs();
			if (CurrentPage != null)
				CurrentPage.FinishWizard(this, e);
			if (e.Cancel)
				return;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void OnProcessStopped(object sender, ProcessStopEventArgs e)
		{
			if (e.MoveToTheNextPage && sender == CurrentPage)
				MoveNext();
		}

		/// <summary>The page after the current one: the branch of its decision in the steps logic, else the next added page.</summary>
		private int NextIndex()
		{
			if (_current < 0)
				return -1;
			string target = FindBranch(CurrentPage.Name, CurrentPage.Decision);
			if (target != null)
			{
				int index = _pages.FindIndex(p => p.Name == target);
				if (index >= 0)
					return index;
			}
			return _current + 1 < _pages.Count ? _current + 1 : -1;
		}

		private string FindBranch(string pageName, string decision)
		{
			if (string.IsNullOrEmpty(StepsLogicXmlString) || string.IsNullOrEmpty(decision))
				return null;
			XmlDocument document = new XmlDocument();
			document.LoadXml(StepsLogicXmlString);
			foreach (XmlElement page in document.GetElementsByTagName("page"))
			{
				if (page.GetAttribute("name") != pageName)
					continue;
				foreach (XmlNode node in page.ChildNodes)
				{
					XmlElement branch = node as XmlElement;
					if (branch != null && branch.Name == "decision" && branch.GetAttribute("value") == decision)
						return branch.GetAttribute("next");
				}
			}
			return null;
		}

		private void UpdateButtons()
		{
			bool hasNext = NextIndex() >= 0;
			_backButton.Enabled = _history.Count > 0;
			_nextButton.Enabled = hasNext;
			_finishButton.Enabled = _current >= 0 && !hasNext;
			AcceptButton = hasNext ? _nextButton : _finishButton;
		}

		#endregion
	}
}
