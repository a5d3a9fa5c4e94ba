namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>A text box with a caption.</summary>
	public class BrariVanLabeledTextBox : BrariVanLabeledControl
	{
		/// <summary>Creates the control.</summary>
		public BrariVanLabeledTextBox()
			: this(new TextBox())
		{
		}

		/// <summary>Creates the control around <paramref name="textBox"/>.</summary>
		protected BrariVanLabeledTextBox(TextBoxBase textBox)
			: base(textBox)
		{
			// Mono takes a quick click at the same spot of another box for a double click, which selects nothing;
			// the box is focused here, keeping the caret the click put (a first focus would select all).
			textBox.MouseDown += delegate
			{
				int start = textBox.SelectionStart, length = textBox.SelectionLength;
				if (!textBox.Focused && textBox.Focus())
					textBox.Select(start, length);
			};
		}

		/// <summary>The text box.</summary>
		[Browsable(false)]
		public TextBoxBase TextBox
		{
			get { return (TextBoxBase)Control; }
		}

		/// <summary>The character shown instead of each typed one (passwords).</summary>
		[DefaultValue('\0')]
		public char PasswordChar
		{
			get { return Control is TextBox ? ((TextBox)Control).PasswordChar : '\0'; }
			set { if (Control is TextBox) ((TextBox)Control).PasswordChar = value; }
		}

		/// <summary>True when the text can't be edited.</summary>
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return TextBox.ReadOnly; }
			set { TextBox.ReadOnly = value; }
		}

		/// <summary>Shows <paramref name="toolTip"/> when the pointer rests on the text box.</summary>
		public void SetToolTip(string toolTip)
		{
			if (_toolTip == null)
				_toolTip = new ToolTip();
			_toolTip.SetToolTip(TextBox, toolTip);
		}

		private ToolTip _toolTip;

		/// <summary>True when Enter adds a new line (multi-line boxes).</summary>
		[DefaultValue(false)]
		public bool AcceptsReturn
		{
			get { return Control is TextBox && ((TextBox)Control).AcceptsReturn; }
			set { if (Control is TextBox) ((TextBox)Control).AcceptsReturn = value; }
		}
	}
}
