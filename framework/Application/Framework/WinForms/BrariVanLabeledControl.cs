namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using BrariVan.Application.Framework.AOM;

	/// <summary>
	/// The base of the labeled controls: a caption (its text comes from the control's metadata id) and an editor.
	/// A required field marks its caption; with <see cref="IsHyperLink"/> the caption opens the selected entity
	/// through <see cref="EditEntityCommand"/>, and with a <see cref="CreateEntityCommand"/> a "+" button adds one on the fly.
	/// </summary>
	public abstract class BrariVanLabeledControl : UserControl
	{
		#region Fields

		private const int ErrorIconPadding = 18;

		private readonly BrariVanLabel _label = new BrariVanLabel();
		private readonly Button _addButton = new Button();
		private readonly Control _editor;
		private LabelPosition _labelPosition = LabelPosition.Top;
		private int _fixedLabelSize;
		private bool _hasPaddingForErrorIcon;
		private bool _isHyperLink;
		private bool _isAddOnTheFlyButtonEnabled = true;
		private CreateEntityCommand _createEntityCommand;

		#endregion

		#region Constructors

		/// <summary>Creates the control around <paramref name="editor"/>.</summary>
		protected BrariVanLabeledControl(Control editor)
		{
			_editor = editor;
			_editor.Dock = DockStyle.Fill;
			_label.AutoSize = true;
			_label.Dock = DockStyle.Top;
			_label.Padding = new Padding(0, 0, 0, 3);
			_label.Click += OnCaptionClick;
			_addButton.Text = "+";
			_addButton.Width = 23;
			_addButton.Dock = DockStyle.Right;
			_addButton.Visible = false;
			_addButton.Click += OnAddButtonClick;
			Controls.Add(_editor);
			Controls.Add(_addButton);
			Controls.Add(_label);
			_editor.TextChanged += delegate(object sender, EventArgs e) { OnTextChanged(e); };
		}

		#endregion

		#region Properties

		/// <summary>The caption.</summary>
		[Localizable(true)]
		public string Caption
		{
			get { return _label.Text; }
			set { _label.Text = value; }
		}

		/// <summary>The caption's label.</summary>
		[Browsable(false)]
		public Label LabelControl
		{
			get { return _label; }
		}

		/// <summary>The editor.</summary>
		[Browsable(false)]
		public Control Control
		{
			get { return _editor; }
		}

		/// <summary>The editor's text.</summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get { return _editor.Text; }
			set { _editor.Text = value; }
		}

		/// <summary>True when a value is required; the caption is marked.</summary>
		[DefaultValue(false)]
		public bool IsRequired
		{
			get { return _label.IsRequired; }
			set { _label.IsRequired = value; }
		}

		/// <summary>Where the caption is shown.</summary>
		[DefaultValue(LabelPosition.Top)]
		public LabelPosition LabelPosition
		{
			get { return _labelPosition; }
			set
			{
				_labelPosition = value;
				_label.Dock = value == LabelPosition.Left ? DockStyle.Left : DockStyle.Top;
				_label.AutoSize = value == LabelPosition.Top || _fixedLabelSize <= 0;
			}
		}

		/// <summary>The width of a caption shown left of the editor; 0 sizes it to its text.</summary>
		[DefaultValue(0)]
		public int FixedLabelSize
		{
			get { return _fixedLabelSize; }
			set
			{
				_fixedLabelSize = value;
				if (value > 0)
				{
					_label.AutoSize = _labelPosition == LabelPosition.Top;
					_label.Width = value;
				}
			}
		}

		/// <summary>Where the error icon of a failed validation sits.</summary>
		[DefaultValue(ErrorIconAlignment.MiddleRight)]
		public ErrorIconAlignment ErrorIconAlignment { get; set; }

		/// <summary>True to keep room right of the editor for the error icon.</summary>
		[DefaultValue(false)]
		public bool HasPaddingForErrorIcon
		{
			get { return _hasPaddingForErrorIcon; }
			set
			{
				_hasPaddingForErrorIcon = value;
				Padding = new Padding(Padding.Left, Padding.Top, value ? ErrorIconPadding : 0, Padding.Bottom);
			}
		}

		/// <summary>The key under which the owning form is known (unused by the control).</summary>
		public string FormKey { get; set; }

		/// <summary>True when the caption is a link that opens the selected entity.</summary>
		[DefaultValue(false)]
		public bool IsHyperLink
		{
			get { return _isHyperLink; }
			set
			{
				_isHyperLink = value;
				UpdateCaptionLink();
			}
		}

		/// <summary>True to offer the "+" button when <see cref="CreateEntityCommand"/> is set.</summary>
		[DefaultValue(true)]
		public bool IsAddOnTheFlyButtonEnabled
		{
			get { return _isAddOnTheFlyButtonEnabled; }
			set
			{
				_isAddOnTheFlyButtonEnabled = value;
				_addButton.Visible = value && _createEntityCommand != null;
			}
		}

		/// <summary>The operation that allows adding entities on the fly.</summary>
		[Browsable(false)]
		public BrariVan.Core.Security.AddOnTheFlySecurableOperation AddOnTheFlySecurableOperation { get; set; }

		/// <summary>The command that creates an entity on the fly.</summary>
		[Browsable(false)]
		public CreateEntityCommand CreateEntityCommand
		{
			get { return _createEntityCommand; }
			set
			{
				_createEntityCommand = value;
				_addButton.Visible = _isAddOnTheFlyButtonEnabled && value != null;
			}
		}

		/// <summary>The command that opens the selected entity.</summary>
		[Browsable(false)]
		public OpenLookupTableEntityCommand EditEntityCommand
		{
			get { return _editEntityCommand; }
			set
			{
				_editEntityCommand = value;
				UpdateCaptionLink();
			}
		}

		private OpenLookupTableEntityCommand _editEntityCommand;

		/// <summary>The entity shown, opened by the caption link.</summary>
		protected virtual object CurrentEntity
		{
			get { return null; }
		}

		#endregion

		#region Methods

		/// <summary>The caption above (or beside) the editor, at least as high as both need.</summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			int label = _label.GetPreferredSize(Size.Empty).Height;
			int editor = _editor.GetPreferredSize(Size.Empty).Height;
			return new Size(Width, Padding.Vertical + (_labelPosition == LabelPosition.Top ? label + editor : Math.Max(label, editor)));
		}

		/// <summary>
		/// A value refused on leaving the control keeps its error icon and lets the user go on (as the
		/// registered validators do); only the validation of the whole panel (OK, Apply) is refused. A control
		/// taken off its form (its panel disposed as the console closes) is not validated on leaving, as on
		/// Windows; Mono validates it after it has left the form.
		/// </summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			if (!ValidatorManager.FailControls && FindForm() == null)
				return;
			base.OnValidating(e);
			if (!ValidatorManager.FailControls)
				e.Cancel = false;
		}

		/// <summary>Called with the entity created on the fly; the control adds and selects it.</summary>
		protected virtual void RaiseAfterAddOnTheFly(object newEntity)
		{
		}

		private void UpdateCaptionLink()
		{
			bool link = _isHyperLink && _editEntityCommand != null;
			_label.ForeColor = link ? SystemColors.HotTrack : SystemColors.ControlText;
			_label.Cursor = link ? Cursors.Hand : Cursors.Default;
		}

		private void OnCaptionClick(object sender, EventArgs e)
		{
			object entity = CurrentEntity;
			if (_isHyperLink && _editEntityCommand != null && entity != null)
			{
				_editEntityCommand.InfoObject = entity;
				_editEntityCommand.Execute(this);
			}
		}

		private void OnAddButtonClick(object sender, EventArgs e)
		{
			_createEntityCommand.NewEntity = null;
			_createEntityCommand.NewEntityInfo = null;
			// the blank a combo box shows for its empty item is no name
			_createEntityCommand.EntityName = _editor.Text.Trim();
			_createEntityCommand.Execute(this);
			object created = _createEntityCommand.NewEntityInfo ?? _createEntityCommand.NewEntity;
			if (created != null)
				RaiseAfterAddOnTheFly(created);
		}

		#endregion
	}
}
