namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The OK, Cancel and Help buttons at the bottom of a dialog. OK and Cancel close a modal form with
	/// <see cref="AcceptResult"/> or <see cref="CancelResult"/> after the owner's click handler, unless the handler
	/// set the form's result itself; without a handler they close the form.
	/// </summary>
	public class DialogButtonBar : UserControl, IMetadataHost
	{
		#region Fields

		private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();
		private readonly BrariVanButton acceptButton = new BrariVanButton();
		private readonly BrariVanButton cancelButton = new BrariVanButton();
		private readonly BrariVanButton helpButton = new BrariVanButton();
		private DialogResult _acceptResult = DialogResult.OK;
		private DialogResult _cancelResult = DialogResult.Cancel;

		#endregion

		#region Events

		/// <summary>Raised when OK is clicked.</summary>
		public event EventHandler AcceptButtonClick;

		/// <summary>Raised when Cancel is clicked.</summary>
		public event EventHandler CancelButtonClick;

		/// <summary>Raised when Help is clicked.</summary>
		public event EventHandler HelpButtonClick;

		#endregion

		#region Constructors

		/// <summary>Creates the bar with its three buttons, right-aligned.</summary>
		public DialogButtonBar()
		{
			FlowLayoutPanel layout = new FlowLayoutPanel();
			layout.Dock = DockStyle.Fill;
			layout.FlowDirection = FlowDirection.RightToLeft;
			layout.WrapContents = false;
			layout.AutoSize = true;
			InitButton(layout, helpButton, "helpButton", "Help", delegate(object s, EventArgs e) { Raise(HelpButtonClick, DialogResult.None); });
			InitButton(layout, cancelButton, "cancelButton", "Cancel", delegate(object s, EventArgs e) { Raise(CancelButtonClick, _cancelResult); });
			InitButton(layout, acceptButton, "acceptButton", "OK", delegate(object s, EventArgs e) { Raise(AcceptButtonClick, _acceptResult); });
			cancelButton.CausesValidation = false;
			helpButton.CausesValidation = false;
			Controls.Add(layout);
			Size = new Size(250, 33);
		}

		#endregion

		#region Properties

		/// <summary>The OK button.</summary>
		[Browsable(false)]
		public Button AcceptButton
		{
			get { return acceptButton; }
		}

		/// <summary>The Cancel button.</summary>
		[Browsable(false)]
		public Button CancelButton
		{
			get { return cancelButton; }
		}

		/// <summary>The Help button.</summary>
		[Browsable(false)]
		public Button HelpButton
		{
			get { return helpButton; }
		}

		/// <summary>The result OK gives the form when no one handles <see cref="AcceptButtonClick"/>.</summary>
		[DefaultValue(DialogResult.OK)]
		public DialogResult AcceptResult
		{
			get { return _acceptResult; }
			set { _acceptResult = value; }
		}

		/// <summary>The result Cancel gives the form when no one handles <see cref="CancelButtonClick"/>.</summary>
		[DefaultValue(DialogResult.Cancel)]
		public DialogResult CancelResult
		{
			get { return _cancelResult; }
			set { _cancelResult = value; }
		}

		/// <summary>True to make the buttons the form's accept (Enter) and cancel (Esc) buttons.</summary>
		[DefaultValue(false)]
		public bool FormDefaultButtons { get; set; }

		/// <summary>The metadata entries of the buttons.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MetadataIdCollection MetadataIds
		{
			get { return _metadataIds; }
		}

		#endregion

		#region Methods

		/// <summary>Resolves the metadata entries that only name their button.</summary>
		public void ConsolidateMetadataIds()
		{
			MetadataHelper.Consolidate(this, _metadataIds);
		}

		/// <summary>Makes the buttons the form's default buttons when <see cref="FormDefaultButtons"/> is set.</summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			Form form = FindForm();
			if (FormDefaultButtons && form != null)
			{
				form.AcceptButton = acceptButton;
				form.CancelButton = cancelButton;
			}
		}

		private static void InitButton(Control layout, Button button, string name, string text, EventHandler click)
		{
			button.Name = name;
			button.Text = text;
			button.AutoSize = true;
			button.MinimumSize = new Size(75, 23);
			button.Click += click;
			layout.Controls.Add(button);
		}

		private void Raise(EventHandler handler, DialogResult result)
		{
			Form form = FindForm();
			if (handler == null)
			{
				if (form != null && result != DialogResult.None)
				{
					form.DialogResult = result;
					form.Close();
				}
				return;
			}
			// Like a button with a dialog result: a modal form closes with the result after the
			// handler, unless the handler set a result itself (None keeps the form open).
			BrariVanForm dialog = form as BrariVanForm;
			if (dialog != null)
				dialog.DialogResultSet = false;
			handler(this, EventArgs.Empty);
			if (dialog != null && !dialog.DialogResultSet && dialog.Modal && dialog.Visible && result != DialogResult.None)
				dialog.DialogResult = result;
		}

		#endregion
	}
}
